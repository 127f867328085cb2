/*
 * Stores two strings, XXDM and XXMC, in a serializable record. Both start null, and nothing here
 * checks either value or keeps the two matched.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_DXXLXX:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_DXXLXX
	{
		public OD_BB_DM_DXXLXX()
		{}
		#region Model
		private string _xxdm;
		private string _xxmc;
		/// <summary>
		/// XXDM
		/// </summary>
		public string XXDM
		{
			set{ _xxdm=value;}
			get{return _xxdm;}
		}
		/// <summary>
		/// XXMC
		/// </summary>
		public string XXMC
		{
			set{ _xxmc=value;}
			get{return _xxmc;}
		}
		#endregion Model

	}
}
