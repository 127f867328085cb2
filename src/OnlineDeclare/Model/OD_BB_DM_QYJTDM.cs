/*
 * Holds three strings, ID, QYJTDM and QYJTMC, in a serializable record with no logic.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_QYJTDM:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_QYJTDM
	{
		public OD_BB_DM_QYJTDM()
		{}
		#region Model
		/// <summary>
		/// ID is a string rather than an integer, so it is kept exactly as given, leading zeros
		/// included.
		/// </summary>
		private string _id;
		private string _qyjtdm;
		private string _qyjtmc;
		/// <summary>
		/// ID
		/// </summary>
		public string ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// QYJTDM
		/// </summary>
		public string QYJTDM
		{
			set{ _qyjtdm=value;}
			get{return _qyjtdm;}
		}
		/// <summary>
		/// QYJTMC
		/// </summary>
		public string QYJTMC
		{
			set{ _qyjtmc=value;}
			get{return _qyjtmc;}
		}
		#endregion Model

	}
}
