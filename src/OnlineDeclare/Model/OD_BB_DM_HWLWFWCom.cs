/*
 * Pairs two strings, exposed as XXCode and XXName, in a serializable record. Nothing checks either
 * value, and both stay null until they are assigned.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_HWLWFWCom:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_HWLWFWCom
	{
		public OD_BB_DM_HWLWFWCom()
		{}
		#region Model
		private string _xxcode;
		private string _xxname;
		/// <summary>
		/// XXCODE
		/// </summary>
		public string XXCode
		{
			set{ _xxcode=value;}
			get{return _xxcode;}
		}
		/// <summary>
		/// XXNAME
		/// </summary>
		public string XXName
		{
			set{ _xxname=value;}
			get{return _xxname;}
		}
		#endregion Model

	}
}
