using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YYS_20302013:实体类
	/// </summary>
	[Serializable]
	public class TS_YYS_20302013
	{
		public TS_YYS_20302013()
		{}
		#region Model
		private decimal _bjs;
		private decimal _bnlj;
		private int _bxh;
		private int _lc;
		private decimal _sntq;
		private decimal _sntqlj;
		/// <summary>
		/// bjs
		/// </summary>
		public decimal bjs
		{
			set{ _bjs=value;}
			get{return _bjs;}
		}
		/// <summary>
		/// bnlj
		/// </summary>
		public decimal bnlj
		{
			set{ _bnlj=value;}
			get{return _bnlj;}
		}
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// sntq
		/// </summary>
		public decimal sntq
		{
			set{ _sntq=value;}
			get{return _sntq;}
		}
		/// <summary>
		/// sntqlj
		/// </summary>
		public decimal sntqlj
		{
			set{ _sntqlj=value;}
			get{return _sntqlj;}
		}
		#endregion Model
	}
}
