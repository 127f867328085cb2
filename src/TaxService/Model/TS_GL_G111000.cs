/*
 * A serializable record of two int keys and two decimal amounts, each stored as given with nothing
 * derived.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G111000:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G111000
	{
		public TS_GL_G111000()
		{}
		#region Model
		/// <summary>
		/// Both amounts are non-nullable decimals that start at 0, so an unassigned amount reads as
		/// a real 0. Nothing checks their sign or how the two relate.
		/// </summary>
		private decimal _bndxjwzfkxje;
		private int _bxh;
		private int _lc;
		private decimal _qzbndxjwglfzfkxje;
		/// <summary>
		/// BNDXJWZFKXJE
		/// </summary>
		public decimal BNDXJWZFKXJE
		{
			set{ _bndxjwzfkxje=value;}
			get{return _bndxjwzfkxje;}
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
		/// <summary>
		/// QZBNDXJWGLFZFKXJE
		/// </summary>
		public decimal QZBNDXJWGLFZFKXJE
		{
			set{ _qzbndxjwglfzfkxje=value;}
			get{return _qzbndxjwglfzfkxje;}
		}
		#endregion Model
	}
}
