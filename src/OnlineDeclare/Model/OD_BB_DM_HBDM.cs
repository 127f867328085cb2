/*
 * Holds two strings, HBMC and HBSZ_DM, in a serializable record. Each setter writes straight to
 * its backing field, so null or empty text is kept unchanged.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_HBDM:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_HBDM
	{
		public OD_BB_DM_HBDM()
		{}
		#region Model
		private string _hbmc;
		private string _hbsz_dm;
		/// <summary>
		/// HBMC
		/// </summary>
		public string HBMC
		{
			set{ _hbmc=value;}
			get{return _hbmc;}
		}
		/// <summary>
		/// HBSZ_DM
		/// </summary>
		public string HBSZ_DM
		{
			set{ _hbsz_dm=value;}
			get{return _hbsz_dm;}
		}
		#endregion Model

	}
}
