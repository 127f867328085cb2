/*
 * Extends the base record with two more text values and inherits every field and property of
 * FP_YJInfo unchanged.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 发票验旧信息(带发票种类名称、发票面额)
	/// </summary>
	[Serializable]
	public class FP_YJInfoExtend : FP_YJInfo
	{
		public FP_YJInfoExtend()
		{}
		#region Model
		/// <summary>
		/// StrFPME is a string, so any arithmetic on it is left to callers.
		/// </summary>
		private string _strfpzlmc;
		private string _strfpme;
		/// <summary>
		/// Strfpzlmc
		/// </summary>
		public string Strfpzlmc
		{
			set{ _strfpzlmc=value;}
			get{return _strfpzlmc;}
		}
		/// <summary>
		/// StrFPME
		/// </summary>
		public string StrFPME
		{
			set{ _strfpme=value;}
			get{return _strfpme;}
		}
		#endregion Model

	}
}
