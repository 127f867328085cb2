/*
 * Base record of two text values that FP_ZGKPXE_GPR extends; both start null and are returned
 * exactly as set.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 购票人信息(证件种类、姓名)
	/// </summary>
	[Serializable]
	public class GPRXX
	{
		public GPRXX()
		{}
		#region Model
		private string _sfzjzldm;
		private string _gprxm;
		/// <summary>
		/// SfzjzlDm
		/// </summary>
		public string SfzjzlDm
		{
			set{ _sfzjzldm=value;}
			get{return _sfzjzldm;}
		}
		/// <summary>
		/// Gprxm
		/// </summary>
		public string Gprxm
		{
			set{ _gprxm=value;}
			get{return _gprxm;}
		}
		#endregion Model

	}
}
