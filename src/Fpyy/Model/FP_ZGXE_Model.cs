/*
 * Holds one text value, sqly, with no validation; it stays null until a caller sets it.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 最高开票限额申请(申请理由)
	/// </summary>
	[Serializable]
	public class FP_ZGXE_Model
	{
		public FP_ZGXE_Model()
		{}
		#region Model
		private string _sqly;
		/// <summary>
		/// sqly
		/// </summary>
		public string sqly
		{
			set{ _sqly=value;}
			get{return _sqly;}
		}
		#endregion Model

	}
}
