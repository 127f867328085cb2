/*
 * Serializable holder for one row with three decimal amounts keyed by BXH and LC, each property
 * reading and writing its own field.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A107030:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A107030
	{
		public OD_SDSAN2017_A107030()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Stored separately; it is not computed from the two decimals below, so it can disagree
		/// with their sum unless the caller keeps it in step.
		/// </summary>
		private decimal _hjje;
		private decimal _tzywsszxgxjsqy;
		private decimal _tzyzzqccqkjxqy;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// HJJE
		/// </summary>
		public decimal HJJE
		{
			set{ _hjje=value;}
			get{return _hjje;}
		}
		/// <summary>
		/// TZYWSSZXGXJSQY
		/// </summary>
		public decimal TZYWSSZXGXJSQY
		{
			set{ _tzywsszxgxjsqy=value;}
			get{return _tzywsszxgxjsqy;}
		}
		/// <summary>
		/// TZYZZQCCQKJXQY
		/// </summary>
		public decimal TZYZZQCCQKJXQY
		{
			set{ _tzyzzqccqkjxqy=value;}
			get{return _tzyzzqccqkjxqy;}
		}
		#endregion Model

	}
}
