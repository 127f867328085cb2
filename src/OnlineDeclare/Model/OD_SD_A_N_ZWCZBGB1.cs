/*
 * Holds five values, BXH and LC as ints plus three strings, as a serializable pass-through record
 * with no logic.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_ZWCZBGB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_ZWCZBGB1
	{
		/// <summary>
		/// Sets nothing, so BXH and LC start at 0 and the three strings at null.
		/// </summary>
		public OD_SD_A_N_ZWCZBGB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _zwrmc;
		private string _zwrnssbh;
		private string _zwrsszgswjg;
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
		/// ZWRMC
		/// </summary>
		public string ZWRMC
		{
			set{ _zwrmc=value;}
			get{return _zwrmc;}
		}
		/// <summary>
		/// ZWRNSSBH
		/// </summary>
		public string ZWRNSSBH
		{
			// Stored exactly as given; nothing checks its length or characters.
			set{ _zwrnssbh=value;}
			get{return _zwrnssbh;}
		}
		/// <summary>
		/// ZWRSSZGSWJG
		/// </summary>
		public string ZWRSSZGSWJG
		{
			set{ _zwrsszgswjg=value;}
			get{return _zwrsszgswjg;}
		}
		#endregion Model

	}
}
