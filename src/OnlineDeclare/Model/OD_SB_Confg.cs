/*
 * Carries three strings, Name, NSRSBH and Value, in one serializable record; each property hands
 * its field back unchanged.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SB_Confg:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SB_Confg
	{
		public OD_SB_Confg()
		{}
		#region Model
		/// <summary>
		/// These fields start as null and accept null, empty or duplicate values, since nothing
		/// here checks them.
		/// </summary>
		private string _name;
		private string _nsrsbh;
		private string _value;
		/// <summary>
		/// NAME
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// VALUE
		/// </summary>
		public string Value
		{
			set{ _value=value;}
			get{return _value;}
		}
		#endregion Model

	}
}
