/*
 * Serializable row record of an int BXH, a decimal JE and a string JMGDQDM, each stored as set
 * with no validation.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FJMQYSDS_JSSB_NB_NSSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_JSSB_NB_NSSBB
	{
		public OD_FJMQYSDS_JSSB_NB_NSSBB()
		{}
		#region Model
		private int _bxh;
		private decimal _je;
		/// <summary>
		/// JMGDQDM is the only reference-typed field, so it starts null while BXH and JE start at
		/// 0.
		/// </summary>
		private string _jmgdqdm;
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
		/// <summary>
		/// JMGDQDM
		/// </summary>
		public string JMGDQDM
		{
			set{ _jmgdqdm=value;}
			get{return _jmgdqdm;}
		}
		#endregion Model

	}
}
