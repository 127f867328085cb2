/*
 * Holds one serializable row of twenty-one values, two integers, one string and eighteen decimal
 * amounts, each behind a property that reads or writes its field directly. None of the properties
 * checks its input or computes a value from the others, so the values are only as consistent as
 * whatever code fills them.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// A_N_107014
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_107014
	{
		public OD_SD_A_N_107014()
		{}
		#region Model
		/// <summary>
		/// Integer fields start at zero, and no setter rejects negative or out-of-range numbers.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// YFXM is the only reference-type field and starts as null, while every amount starts at
		/// 0, so code that reads a new instance must handle a null name.
		/// </summary>
		private string _yfxm;
		/// <summary>
		/// Each amount is set to 0 here, the same value a decimal field gets by default.
		/// </summary>
		private decimal _yfhdzjxf = 0;
        private decimal _zjcsyfhd = 0;
        private decimal _zmyyyfhd = 0;
        private decimal _zmyyyftxf = 0;
        private decimal _zjsy = 0;
        private decimal _yfcglz = 0;
        private decimal _ktkfjs = 0;
        private decimal _sjzdzl = 0;
        private decimal _ndyffy = 0;
        private decimal _jzwbzs = 0;
        private decimal _kjjkc = 0;
        private decimal _jrbnsy = 0;
        private decimal _jrbnyfkc = 0;
        private decimal _bnwxzcje = 0;
        private decimal _bnjjtxe = 0;
        private decimal _yqbnjjtxe = 0;
        private decimal _wxzcbn = 0;
        private decimal _bnhj = 0;
		/// <summary>
		/// Setters come before getters here, but the order has no effect on behaviour.
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string YFXM
		{
			set{ _yfxm=value;}
			get{return _yfxm;}
		}
		public decimal YFHDZJXF
		{
			set{ _yfhdzjxf=value;}
			get{return _yfhdzjxf;}
		}
		public decimal ZJCSYFHD
		{
			set{ _zjcsyfhd=value;}
			get{return _zjcsyfhd;}
		}
		public decimal ZMYYYFHD
		{
			set{ _zmyyyfhd=value;}
			get{return _zmyyyfhd;}
		}
		public decimal ZMYYYFTXF
		{
			set{ _zmyyyftxf=value;}
			get{return _zmyyyftxf;}
		}
		public decimal ZJSY
		{
			set{ _zjsy=value;}
			get{return _zjsy;}
		}
		public decimal YFCGLZ
		{
			set{ _yfcglz=value;}
			get{return _yfcglz;}
		}
		public decimal KTKFJS
		{
			set{ _ktkfjs=value;}
			get{return _ktkfjs;}
		}
		public decimal SJZDZL
		{
			set{ _sjzdzl=value;}
			get{return _sjzdzl;}
		}
		public decimal NDYFFY
		{
			set{ _ndyffy=value;}
			get{return _ndyffy;}
		}
		public decimal JZWBZS
		{
			set{ _jzwbzs=value;}
			get{return _jzwbzs;}
		}
		public decimal KJJKC
		{
			set{ _kjjkc=value;}
			get{return _kjjkc;}
		}
		public decimal JRBNSY
		{
			set{ _jrbnsy=value;}
			get{return _jrbnsy;}
		}
		public decimal JRBNYFKC
		{
			set{ _jrbnyfkc=value;}
			get{return _jrbnyfkc;}
		}
		public decimal BNWXZCJE
		{
			set{ _bnwxzcje=value;}
			get{return _bnwxzcje;}
		}
		public decimal BNJJTXE
		{
			set{ _bnjjtxe=value;}
			get{return _bnjjtxe;}
		}
		public decimal YQBNJJTXE
		{
			set{ _yqbnjjtxe=value;}
			get{return _yqbnjjtxe;}
		}
		public decimal WXZCBN
		{
			set{ _wxzcbn=value;}
			get{return _wxzcbn;}
		}
		/// <summary>
		/// BNHJ is stored like the other amounts and is not summed from them, so changing any other
		/// amount leaves it unchanged.
		/// </summary>
		public decimal BNHJ
		{
			set{ _bnhj=value;}
			get{return _bnhj;}
		}
		#endregion Model

	}
}
