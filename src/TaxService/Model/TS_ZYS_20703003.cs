using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_ZYS_20703003:实体类
	/// </summary>
	[Serializable]
	public class TS_ZYS_20703003
	{
		public TS_ZYS_20703003()
		{}
		#region Model
		private int _bxh;
		private decimal _jkxse;
		private decimal _jkxsl;
		private string _jsdw;
		private decimal _kcwgje;
		private decimal _kcyzf;
		private int _lc;
		private decimal _xkb;
		private decimal _xse;
		private decimal _xsl;
		private decimal _ykxse;
		private decimal _ykxsl;
		private decimal _zsl;
		private string _zspm;
		private decimal _zsxse;
		private decimal _zsxsl;
		private string _zszm;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// jkxse
		/// </summary>
		public decimal jkxse
		{
			set{ _jkxse=value;}
			get{return _jkxse;}
		}
		/// <summary>
		/// jkxsl
		/// </summary>
		public decimal jkxsl
		{
			set{ _jkxsl=value;}
			get{return _jkxsl;}
		}
		/// <summary>
		/// jsdw
		/// </summary>
		public string jsdw
		{
			set{ _jsdw=value;}
			get{return _jsdw;}
		}
		/// <summary>
		/// kcwgje
		/// </summary>
		public decimal kcwgje
		{
			set{ _kcwgje=value;}
			get{return _kcwgje;}
		}
		/// <summary>
		/// kcyzf
		/// </summary>
		public decimal kcyzf
		{
			set{ _kcyzf=value;}
			get{return _kcyzf;}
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
		/// xkb
		/// </summary>
		public decimal xkb
		{
			set{ _xkb=value;}
			get{return _xkb;}
		}
		/// <summary>
		/// xse
		/// </summary>
		public decimal xse
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		/// <summary>
		/// xsl
		/// </summary>
		public decimal xsl
		{
			set{ _xsl=value;}
			get{return _xsl;}
		}
		/// <summary>
		/// ykxse
		/// </summary>
		public decimal ykxse
		{
			set{ _ykxse=value;}
			get{return _ykxse;}
		}
		/// <summary>
		/// ykxsl
		/// </summary>
		public decimal ykxsl
		{
			set{ _ykxsl=value;}
			get{return _ykxsl;}
		}
		/// <summary>
		/// zsl
		/// </summary>
		public decimal zsl
		{
			set{ _zsl=value;}
			get{return _zsl;}
		}
		/// <summary>
		/// zspm
		/// </summary>
		public string zspm
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// zsxse
		/// </summary>
		public decimal zsxse
		{
			set{ _zsxse=value;}
			get{return _zsxse;}
		}
		/// <summary>
		/// zsxsl
		/// </summary>
		public decimal zsxsl
		{
			set{ _zsxsl=value;}
			get{return _zsxsl;}
		}
		/// <summary>
		/// zszm
		/// </summary>
		public string zszm
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		#endregion Model
	}
}
