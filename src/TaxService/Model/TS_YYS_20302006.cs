using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YYS_20302006:实体类
	/// </summary>
	[Serializable]
	public class TS_YYS_20302006
	{
		public TS_YYS_20302006()
		{}
		#region Model
		private string _hbmc;
		private decimal _mssr;
		private decimal _rmbmssr;
		private decimal _rmbyssr;
		private string _xm;
		private decimal _yssr;
		private decimal _zhl;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// hbmc
		/// </summary>
		public string hbmc
		{
			set{ _hbmc=value;}
			get{return _hbmc;}
		}
		/// <summary>
		/// mssr
		/// </summary>
		public decimal mssr
		{
			set{ _mssr=value;}
			get{return _mssr;}
		}
		/// <summary>
		/// rmbmssr
		/// </summary>
		public decimal rmbmssr
		{
			set{ _rmbmssr=value;}
			get{return _rmbmssr;}
		}
		/// <summary>
		/// rmbyssr
		/// </summary>
		public decimal rmbyssr
		{
			set{ _rmbyssr=value;}
			get{return _rmbyssr;}
		}
		/// <summary>
		/// xm
		/// </summary>
		public string xm
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// yssr
		/// </summary>
		public decimal yssr
		{
			set{ _yssr=value;}
			get{return _yssr;}
		}
		/// <summary>
		/// zhl
		/// </summary>
		public decimal zhl
		{
			set{ _zhl=value;}
			get{return _zhl;}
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
		#endregion Model
	}
}
