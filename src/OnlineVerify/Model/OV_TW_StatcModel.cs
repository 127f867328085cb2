/*
 * Carries one row of the statistics queries, an identifier string, a count kept as a string and
 * two double sums; GetStaticList on both invoice interfaces returns lists of it.
 */
using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 按纳税人统计的发票份数和金额、税额合计
	/// </summary>
	[Serializable]
	public class OV_TW_StatcModel
	{
		public OV_TW_StatcModel()
		{}
		#region Model
		private string _strnsr;
		private string _total1;
		/// <summary>
		/// The sums are double, unlike the decimal amounts on the invoice models, so totals can
		/// carry binary rounding error.
		/// </summary>
		private double _strsumj;
		private double _strsums;
		/// <summary>
		/// StrNSR
		/// </summary>
		public string StrNSR
		{
			set{ _strnsr=value;}
			get{return _strnsr;}
		}
		/// <summary>
		/// Total1
		/// </summary>
		public string Total1
		{
			set{ _total1=value;}
			get{return _total1;}
		}
		/// <summary>
		/// StrSUMJ
		/// </summary>
		public double StrSUMJ
		{
			set{ _strsumj=value;}
			get{return _strsumj;}
		}
		/// <summary>
		/// StrSUMS
		/// </summary>
		public double StrSUMS
		{
			set{ _strsums=value;}
			get{return _strsums;}
		}
		#endregion Model

	}
}
