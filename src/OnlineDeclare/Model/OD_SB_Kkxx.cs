/*
 * Pairs an NSRSBH string with a DZSPHM string in one serializable record, with a plain get and set
 * on each.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SB_Kkxx:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SB_Kkxx
	{
		public OD_SB_Kkxx()
		{}
		#region Model
		/// <summary>
		/// Both stay null until set.
		/// </summary>
		private string _nsrsbh;
		private string _dzsphm;
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// DZSPHM
		/// </summary>
		public string DZSPHM
		{
			set{ _dzsphm=value;}
			get{return _dzsphm;}
		}
		#endregion Model

	}
}
