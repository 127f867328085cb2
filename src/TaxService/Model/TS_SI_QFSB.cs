using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SI_QFSB:实体类
	/// </summary>
	[Serializable]
	public class TS_SI_QFSB
	{
		public TS_SI_QFSB()
		{}
		#region Model
		private int _bxh;
		private int _dwjfjs;
		private decimal _dwsl;
		private int _lc;
		private decimal _shtc;
		private string _sq;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// dwjfjs
		/// </summary>
		public int dwjfjs
		{
			set{ _dwjfjs=value;}
			get{return _dwjfjs;}
		}
		/// <summary>
		/// dwsl
		/// </summary>
		public decimal dwsl
		{
			set{ _dwsl=value;}
			get{return _dwsl;}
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
		/// shtc
		/// </summary>
		public decimal shtc
		{
			set{ _shtc=value;}
			get{return _shtc;}
		}
		/// <summary>
		/// sq
		/// </summary>
		public string sq
		{
			set{ _sq=value;}
			get{return _sq;}
		}
		#endregion Model
	}
}
