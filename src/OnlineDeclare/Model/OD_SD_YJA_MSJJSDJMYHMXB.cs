/*
 * A serializable record holding two ints and one decimal, each behind a plain get/set property
 * with no validation.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_YJA_MSJJSDJMYHMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_YJA_MSJJSDJMYHMXB
	{
		/// <summary>
		/// A new instance reads 0 in all three properties until they are set.
		/// </summary>
		public OD_SD_YJA_MSJJSDJMYHMXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnljje;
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
		/// BNLJJE
		/// </summary>
		public decimal BNLJJE
		{
			set{ _bnljje=value;}
			get{return _bnljje;}
		}
		#endregion Model

	}
}
