/*
 * Holds three decimal values plus the BXH and LC integers as a serializable record whose
 * properties pass values straight to and from private fields, with no checks or rounding.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G100000_2:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G100000_2
	{
		public TS_GL_G100000_2()
		{}
		#region Model
		private decimal _ndpjglzqtzje201;
		private decimal _ndpjqytzje202;
		/// <summary>
		/// Stored as given and never computed from the two amounts above, so keeping it consistent
		/// with them is up to the caller.
		/// </summary>
		private decimal _zzbl203;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// NDPJGLZQTZJE201
		/// </summary>
		public decimal NDPJGLZQTZJE201
		{
			set{ _ndpjglzqtzje201=value;}
			get{return _ndpjglzqtzje201;}
		}
		/// <summary>
		/// NDPJQYTZJE202
		/// </summary>
		public decimal NDPJQYTZJE202
		{
			set{ _ndpjqytzje202=value;}
			get{return _ndpjqytzje202;}
		}
		/// <summary>
		/// ZZBL203
		/// </summary>
		public decimal ZZBL203
		{
			set{ _zzbl203=value;}
			get{return _zzbl203;}
		}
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
		#endregion Model
	}
}
