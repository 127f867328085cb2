/*
 * Serializable holder for one row of an int and a decimal, set and read through plain properties
 * with no range checks; unset, both read as zero.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FJMQYSDS_JSSB_NB_YBQYCBZCMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_JSSB_NB_YBQYCBZCMXB
	{
		public OD_FJMQYSDS_JSSB_NB_YBQYCBZCMXB()
		{}
		#region Model
		private int _bxh;
		private decimal _je;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
