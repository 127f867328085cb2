/*
 * Carries two integers, BXH and LC, in a serializable record of the same shape as OD_BB_DM_ComLst.
 * Both default to zero when unset.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_WTDZLst:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_WTDZLst
	{
		public OD_BB_DM_WTDZLst()
		{}
		#region Model
		private int _bxh;
		private int _lc;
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
		#endregion Model

	}
}
