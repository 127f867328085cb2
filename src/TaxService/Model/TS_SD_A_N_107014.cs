using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_A_N_107014:实体类
	/// </summary>
	[Serializable]
	public class TS_SD_A_N_107014
	{
		public TS_SD_A_N_107014()
		{}
		#region Model
		private decimal _bnhj;
		private decimal _bnjjtxe;
		private decimal _bnwxzcje;
		private int _bxh;
		private decimal _jrbnsy;
		private decimal _jrbnyfkc;
		private decimal _jzwbzs;
		private decimal _kjjkc;
		private decimal _ktkfjs;
		private int _lc;
		private decimal _ndyffy;
		private decimal _sjzdzl;
		private decimal _wxzcbn;
		private decimal _yfcglz;
		private decimal _yfhdzjxf;
		private string _yfxm;
		private decimal _yqbnjjtxe;
		private decimal _zjcsyfhd;
		private decimal _zjsy;
		private decimal _zmyyyfhd;
		private decimal _zmyyyftxf;
		/// <summary>
		/// BNHJ
		/// </summary>
		public decimal BNHJ
		{
			set{ _bnhj=value;}
			get{return _bnhj;}
		}
		/// <summary>
		/// BNJJTXE
		/// </summary>
		public decimal BNJJTXE
		{
			set{ _bnjjtxe=value;}
			get{return _bnjjtxe;}
		}
		/// <summary>
		/// BNWXZCJE
		/// </summary>
		public decimal BNWXZCJE
		{
			set{ _bnwxzcje=value;}
			get{return _bnwxzcje;}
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
		/// JRBNSY
		/// </summary>
		public decimal JRBNSY
		{
			set{ _jrbnsy=value;}
			get{return _jrbnsy;}
		}
		/// <summary>
		/// JRBNYFKC
		/// </summary>
		public decimal JRBNYFKC
		{
			set{ _jrbnyfkc=value;}
			get{return _jrbnyfkc;}
		}
		/// <summary>
		/// JZWBZS
		/// </summary>
		public decimal JZWBZS
		{
			set{ _jzwbzs=value;}
			get{return _jzwbzs;}
		}
		/// <summary>
		/// KJJKC
		/// </summary>
		public decimal KJJKC
		{
			set{ _kjjkc=value;}
			get{return _kjjkc;}
		}
		/// <summary>
		/// KTKFJS
		/// </summary>
		public decimal KTKFJS
		{
			set{ _ktkfjs=value;}
			get{return _ktkfjs;}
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
		/// NDYFFY
		/// </summary>
		public decimal NDYFFY
		{
			set{ _ndyffy=value;}
			get{return _ndyffy;}
		}
		/// <summary>
		/// SJZDZL
		/// </summary>
		public decimal SJZDZL
		{
			set{ _sjzdzl=value;}
			get{return _sjzdzl;}
		}
		/// <summary>
		/// WXZCBN
		/// </summary>
		public decimal WXZCBN
		{
			set{ _wxzcbn=value;}
			get{return _wxzcbn;}
		}
		/// <summary>
		/// YFCGLZ
		/// </summary>
		public decimal YFCGLZ
		{
			set{ _yfcglz=value;}
			get{return _yfcglz;}
		}
		/// <summary>
		/// YFHDZJXF
		/// </summary>
		public decimal YFHDZJXF
		{
			set{ _yfhdzjxf=value;}
			get{return _yfhdzjxf;}
		}
		/// <summary>
		/// YFXM
		/// </summary>
		public string YFXM
		{
			set{ _yfxm=value;}
			get{return _yfxm;}
		}
		/// <summary>
		/// YQBNJJTXE
		/// </summary>
		public decimal YQBNJJTXE
		{
			set{ _yqbnjjtxe=value;}
			get{return _yqbnjjtxe;}
		}
		/// <summary>
		/// ZJCSYFHD
		/// </summary>
		public decimal ZJCSYFHD
		{
			set{ _zjcsyfhd=value;}
			get{return _zjcsyfhd;}
		}
		/// <summary>
		/// ZJSY
		/// </summary>
		public decimal ZJSY
		{
			set{ _zjsy=value;}
			get{return _zjsy;}
		}
		/// <summary>
		/// ZMYYYFHD
		/// </summary>
		public decimal ZMYYYFHD
		{
			set{ _zmyyyfhd=value;}
			get{return _zmyyyfhd;}
		}
		/// <summary>
		/// ZMYYYFTXF
		/// </summary>
		public decimal ZMYYYFTXF
		{
			set{ _zmyyyftxf=value;}
			get{return _zmyyyftxf;}
		}
		#endregion Model
	}
}
