/*
 * Holds a decimal SL and three strings in a serializable record, with plain getters and setters
 * and no checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_BB_DM_Zspm:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_BB_DM_Zspm
	{
		public OD_BB_DM_Zspm()
		{}
		#region Model
		/// <summary>
		/// SL is a decimal, so a value such as 0.13 is stored exactly rather than as a binary
		/// fraction. It is 0 until set.
		/// </summary>
		private decimal _sl;
		private string _zspmdm;
		private string _zspmmc;
		private string _zsxmdm;
		/// <summary>
		/// SL
		/// </summary>
		public decimal SL
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// ZSPMDM
		/// </summary>
		public string ZSPMDM
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		/// <summary>
		/// ZSPMMC
		/// </summary>
		public string ZSPMMC
		{
			set{ _zspmmc=value;}
			get{return _zspmmc;}
		}
		/// <summary>
		/// ZSXMDM
		/// </summary>
		public string ZSXMDM
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		#endregion Model

	}
}
