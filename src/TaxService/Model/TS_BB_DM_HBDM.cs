/*
 * Serializable record of two strings; each property reads and writes its own field without checks.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_DM_HBDM:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_DM_HBDM
	{
		public TS_BB_DM_HBDM()
		{}
		#region Model
		/// <summary>
		/// Both fields start null, since the empty constructor sets nothing.
		/// </summary>
		private string _hbsz_dm;
		private string _mc;
		/// <summary>
		/// HBSZ_DM
		/// </summary>
		public string HBSZ_DM
		{
			set{ _hbsz_dm=value;}
			get{return _hbsz_dm;}
		}
		/// <summary>
		/// MC
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		#endregion Model
	}
}
