using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_TDZZS_21304001:实体类
	/// </summary>
	[Serializable]
	public class TS_TDZZS_21304001
	{
		public TS_TDZZS_21304001()
		{}
		#region Model
		private int _bxh;
		private decimal? _fptje;
		private decimal _hj;
		private int _lc;
		private decimal? _ptje;
		private decimal? _qtje;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// fptje
		/// </summary>
		public decimal? fptje
		{
			set{ _fptje=value;}
			get{return _fptje;}
		}
		/// <summary>
		/// hj
		/// </summary>
		public decimal hj
		{
			set{ _hj=value;}
			get{return _hj;}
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
		/// ptje
		/// </summary>
		public decimal? ptje
		{
			set{ _ptje=value;}
			get{return _ptje;}
		}
		/// <summary>
		/// qtje
		/// </summary>
		public decimal? qtje
		{
			set{ _qtje=value;}
			get{return _qtje;}
		}
		#endregion Model
	}
}
