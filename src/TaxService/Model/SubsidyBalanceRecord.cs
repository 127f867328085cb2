/*
 * Holds one row of a fiscal subsidy income and expenditure report as a serializable object whose
 * properties only store and return private fields, with no validation.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 财政补助收支情况表
	/// </summary>
	[Serializable]
	public class TS_CW_KJZD_YY_Czbzszqkb
	{
		public TS_CW_KJZD_YY_Czbzszqkb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		/// <summary>
		/// Both amounts are nullable decimals, so a row can leave either amount unset, which stays
		/// distinct from zero.
		/// </summary>
		private decimal? _jzbns;
		private decimal? _je;
		/// <summary>
		/// 报表行号
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 项目
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// 结转本年数
		/// </summary>
		public decimal? JZBNS
		{
			set{ _jzbns=value;}
			get{return _jzbns;}
		}
		/// <summary>
		/// 金额
		/// </summary>
		public decimal? JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
