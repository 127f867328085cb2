/*
 * Serializable record of two strings, each property passing straight through to its own private
 * field.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_DM_QSQSZYYT:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_DM_QSQSZYYT
	{
		public TS_BB_DM_QSQSZYYT()
		{}
		#region Model
		/// <summary>
		/// Both fields stay null until assigned.
		/// </summary>
		private string _dm;
		private string _mc;
		/// <summary>
		/// DM
		/// </summary>
		public string DM
		{
			set{ _dm=value;}
			get{return _dm;}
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
