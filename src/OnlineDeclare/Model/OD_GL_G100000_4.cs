/*
 * Holds one serializable row of three ints, BXH, LC and BNDZBTQZL400, each a property over its own
 * field. The empty constructor leaves all three at 0, so an unset value cannot be told from a
 * stored zero.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G100000_4:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G100000_4
	{
		public OD_GL_G100000_4()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private int _bndzbtqzl400;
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
		/// <summary>
		/// BNDZBTQZL400
		/// </summary>
		public int BNDZBTQZL400
		{
			set{ _bndzbtqzl400=value;}
			get{return _bndzbtqzl400;}
		}
		#endregion Model

	}
}
