/*
 * Pairs an integer BDH with a string TBSM in a serializable record. BDH defaults to zero and TBSM
 * to null until they are assigned.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_TBSM:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_TBSM
	{
		public OD_BB_TBSM()
		{}
		#region Model
		private int _bdh;
		private string _tbsm;
		/// <summary>
		/// BDH
		/// </summary>
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		/// <summary>
		/// TBSM
		/// </summary>
		public string TBSM
		{
			set{ _tbsm=value;}
			get{return _tbsm;}
		}
		#endregion Model

	}
}
