/*
 * Wraps a single NSRSBH string in a serializable record; the setter stores any value, null
 * included, without checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SB_JZSQ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SB_JZSQ
	{
		public OD_SB_JZSQ()
		{}
		#region Model
		private string _nsrsbh;
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		#endregion Model

	}
}
