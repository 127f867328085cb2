/*
 * Holds three strings, SSXZQMC, XZQHMC and XZQHSZ_DM, in a serializable record. Each property
 * simply stores and returns its value.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_SFDJS:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_SFDJS
	{
		public OD_BB_DM_SFDJS()
		{}
		#region Model
		private string _ssxzqmc;
		private string _xzqhmc;
		/// <summary>
		/// XZQHSZ_DM is independent of the two other fields. Nothing here derives one from another
		/// or keeps them consistent.
		/// </summary>
		private string _xzqhsz_dm;
		/// <summary>
		/// SSXZQMC
		/// </summary>
		public string SSXZQMC
		{
			set{ _ssxzqmc=value;}
			get{return _ssxzqmc;}
		}
		/// <summary>
		/// XZQHMC
		/// </summary>
		public string XZQHMC
		{
			set{ _xzqhmc=value;}
			get{return _xzqhmc;}
		}
		/// <summary>
		/// XZQHSZ_DM
		/// </summary>
		public string XZQHSZ_DM
		{
			set{ _xzqhsz_dm=value;}
			get{return _xzqhsz_dm;}
		}
		#endregion Model

	}
}
