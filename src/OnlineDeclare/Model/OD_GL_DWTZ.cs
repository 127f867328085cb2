/*
 * Serializable holder with a single int property, stored as given with no checks and zero until
 * set.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_DWTZ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_DWTZ
	{
		public OD_GL_DWTZ()
		{}
		#region Model
		private int _bxh;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		#endregion Model

	}
}
