/*
 * Adds four text values to the two it inherits from GPRXX, so one object carries all six. Each is
 * stored exactly as set.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 最高开票限额购票人
	/// </summary>
	[Serializable]
	public class FP_ZGKPXE_GPR : GPRXX
	{
		public FP_ZGKPXE_GPR()
		{}
		#region Model
		/// <summary>
		/// Fpzl_dm and Fpzlmc are set independently, and nothing here keeps one consistent with the
		/// other.
		/// </summary>
		private string _fpzl_dm;
		private string _fpzlmc;
		private string _sfzjhm;
		private string _sfzjlxmc;
		/// <summary>
		/// Fpzl_dm
		/// </summary>
		public string Fpzl_dm
		{
			set{ _fpzl_dm=value;}
			get{return _fpzl_dm;}
		}
		/// <summary>
		/// Fpzlmc
		/// </summary>
		public string Fpzlmc
		{
			set{ _fpzlmc=value;}
			get{return _fpzlmc;}
		}
		/// <summary>
		/// Sfzjhm
		/// </summary>
		public string Sfzjhm
		{
			set{ _sfzjhm=value;}
			get{return _sfzjhm;}
		}
		/// <summary>
		/// Sfzjlxmc
		/// </summary>
		public string Sfzjlxmc
		{
			set{ _sfzjlxmc=value;}
			get{return _sfzjlxmc;}
		}
		#endregion Model

	}
}
