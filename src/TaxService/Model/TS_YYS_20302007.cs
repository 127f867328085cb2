using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YYS_20302007:实体类
	/// </summary>
	[Serializable]
	public class TS_YYS_20302007
	{
		public TS_YYS_20302007()
		{}
		#region Model
		private int _bxh;
		private string _hbmc;
		private int _lc;
		private decimal? _mssr;
		private decimal? _qccjye;
		private decimal? _qmcjye;
		private decimal? _rmbmssr;
		private decimal? _rmbyssr;
		private string _xm;
		private decimal? _yll;
		private decimal? _yssr;
		private decimal? _zhl;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// hbmc
		/// </summary>
		public string hbmc
		{
			set{ _hbmc=value;}
			get{return _hbmc;}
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
		/// mssr
		/// </summary>
		public decimal? mssr
		{
			set{ _mssr=value;}
			get{return _mssr;}
		}
		/// <summary>
		/// qccjye
		/// </summary>
		public decimal? qccjye
		{
			set{ _qccjye=value;}
			get{return _qccjye;}
		}
		/// <summary>
		/// qmcjye
		/// </summary>
		public decimal? qmcjye
		{
			set{ _qmcjye=value;}
			get{return _qmcjye;}
		}
		/// <summary>
		/// rmbmssr
		/// </summary>
		public decimal? rmbmssr
		{
			set{ _rmbmssr=value;}
			get{return _rmbmssr;}
		}
		/// <summary>
		/// rmbyssr
		/// </summary>
		public decimal? rmbyssr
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
		/// yll
		/// </summary>
		public decimal? yll
		{
			set{ _yll=value;}
			get{return _yll;}
		}
		/// <summary>
		/// yssr
		/// </summary>
		public decimal? yssr
		{
			set{ _yssr=value;}
			get{return _yssr;}
		}
		/// <summary>
		/// zhl
		/// </summary>
		public decimal? zhl
		{
			set{ _zhl=value;}
			get{return _zhl;}
		}
		#endregion Model
	}
}
