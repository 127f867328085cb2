using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_FSSRSB:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_FSSRSB
	{
		public TS_SB_FSSRSB()
		{}
		#region Model
		private decimal _bqybtse;
		private decimal _bqyje;
		private decimal _bqynse;
		private int _bxh;
		private decimal _jfyj;
		private decimal _jmfe;
		private string _jmxz;
		private int _lc;
		private string _sksqz;
		private string _skssq;
		private decimal _sl;
		private decimal _sskcs;
		private decimal _yjfjs;
		private decimal _yjfjsjce;
		private string _zppmmc;
		private decimal _zsbl;
		private string _zspm;
		private string _zsxm;
		private string _zsxmmc;
		/// <summary>
		/// BQYBTSE
		/// </summary>
		public decimal BQYBTSE
		{
			set{ _bqybtse=value;}
			get{return _bqybtse;}
		}
		/// <summary>
		/// BQYJE
		/// </summary>
		public decimal BQYJE
		{
			set{ _bqyje=value;}
			get{return _bqyje;}
		}
		/// <summary>
		/// BQYNSE
		/// </summary>
		public decimal BQYNSE
		{
			set{ _bqynse=value;}
			get{return _bqynse;}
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
		/// JFYJ
		/// </summary>
		public decimal JFYJ
		{
			set{ _jfyj=value;}
			get{return _jfyj;}
		}
		/// <summary>
		/// JMFE
		/// </summary>
		public decimal JMFE
		{
			set{ _jmfe=value;}
			get{return _jmfe;}
		}
		/// <summary>
		/// JMXZ
		/// </summary>
		public string JMXZ
		{
			set{ _jmxz=value;}
			get{return _jmxz;}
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
		/// SKSQZ
		/// </summary>
		public string SKSQZ
		{
			set{ _sksqz=value;}
			get{return _sksqz;}
		}
		/// <summary>
		/// SKSSQ
		/// </summary>
		public string SKSSQ
		{
			set{ _skssq=value;}
			get{return _skssq;}
		}
		/// <summary>
		/// SL
		/// </summary>
		public decimal SL
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// SSKCS
		/// </summary>
		public decimal SSKCS
		{
			set{ _sskcs=value;}
			get{return _sskcs;}
		}
		/// <summary>
		/// YJFJS
		/// </summary>
		public decimal YJFJS
		{
			set{ _yjfjs=value;}
			get{return _yjfjs;}
		}
		/// <summary>
		/// YJFJSJCE
		/// </summary>
		public decimal YJFJSJCE
		{
			set{ _yjfjsjce=value;}
			get{return _yjfjsjce;}
		}
		/// <summary>
		/// ZPPMMC
		/// </summary>
		public string ZPPMMC
		{
			set{ _zppmmc=value;}
			get{return _zppmmc;}
		}
		/// <summary>
		/// ZSBL
		/// </summary>
		public decimal ZSBL
		{
			set{ _zsbl=value;}
			get{return _zsbl;}
		}
		/// <summary>
		/// ZSPM
		/// </summary>
		public string ZSPM
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// ZSXM
		/// </summary>
		public string ZSXM
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		/// <summary>
		/// ZSXMMC
		/// </summary>
		public string ZSXMMC
		{
			set{ _zsxmmc=value;}
			get{return _zsxmmc;}
		}
		#endregion Model
	}
}
