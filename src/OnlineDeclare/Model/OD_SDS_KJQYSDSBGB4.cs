/*
 * Holds a small record of two integers, one decimal and several strings, with no logic, and every
 * property simply stores and returns its field.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDS_KJQYSDSBGB4:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDS_KJQYSDSBGB4
	{
		/// <summary>
		/// Nothing is initialised here, so the integers and the decimal start at 0 and the strings
		/// at null.
		/// </summary>
		public OD_SDS_KJQYSDSBGB4()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by2;
		private string _yfsbsjhymc;
		/// <summary>
		/// The matching property is spelled YFSBSJShuZhi in mixed case while its field and summary
		/// are upper case, so any lookup by exact property name must use the mixed spelling.
		/// </summary>
		private decimal _yfsbsjshuzhi;
		private string _yfsbsjwbmc;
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
		/// BY2
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// YFSBSJHYMC
		/// </summary>
		public string YFSBSJHYMC
		{
			set{ _yfsbsjhymc=value;}
			get{return _yfsbsjhymc;}
		}
		/// <summary>
		/// YFSBSJSHUZHI
		/// </summary>
		public decimal YFSBSJShuZhi
		{
			set{ _yfsbsjshuzhi=value;}
			get{return _yfsbsjshuzhi;}
		}
		/// <summary>
		/// YFSBSJWBMC
		/// </summary>
		public string YFSBSJWBMC
		{
			set{ _yfsbsjwbmc=value;}
			get{return _yfsbsjwbmc;}
		}
		#endregion Model

	}
}
