using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_FSSRSB_SY:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_FSSRSB_SY
	{
		public TS_SB_FSSRSB_SY()
		{}
		#region Model
		private string _bkjxsmc;
		private string _bkjxssbh;
		private decimal _bqybtfe;
		private decimal _bqyjfe;
		private decimal _bqynfe;
		private int _bxh;
		private decimal _dypjxsdj;
		private decimal _jmfe;
		private string _jmxz;
		private int _lc;
		private decimal _sskcs;
		private decimal _xssl;
		private string _yf;
		private decimal _ypjmyhl;
		private decimal _zsbz;
		/// <summary>
		/// BKJXSMC
		/// </summary>
		public string BKJXSMC
		{
			set{ _bkjxsmc=value;}
			get{return _bkjxsmc;}
		}
		/// <summary>
		/// BKJXSSBH
		/// </summary>
		public string BKJXSSBH
		{
			set{ _bkjxssbh=value;}
			get{return _bkjxssbh;}
		}
		/// <summary>
		/// BQYBTFE
		/// </summary>
		public decimal BQYBTFE
		{
			set{ _bqybtfe=value;}
			get{return _bqybtfe;}
		}
		/// <summary>
		/// BQYJFE
		/// </summary>
		public decimal BQYJFE
		{
			set{ _bqyjfe=value;}
			get{return _bqyjfe;}
		}
		/// <summary>
		/// BQYNFE
		/// </summary>
		public decimal BQYNFE
		{
			set{ _bqynfe=value;}
			get{return _bqynfe;}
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
		/// DYPJXSDJ
		/// </summary>
		public decimal DYPJXSDJ
		{
			set{ _dypjxsdj=value;}
			get{return _dypjxsdj;}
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
		/// SSKCS
		/// </summary>
		public decimal SSKCS
		{
			set{ _sskcs=value;}
			get{return _sskcs;}
		}
		/// <summary>
		/// XSSL
		/// </summary>
		public decimal XSSL
		{
			set{ _xssl=value;}
			get{return _xssl;}
		}
		/// <summary>
		/// YF
		/// </summary>
		public string YF
		{
			set{ _yf=value;}
			get{return _yf;}
		}
		/// <summary>
		/// YPJMYHL
		/// </summary>
		public decimal YPJMYHL
		{
			set{ _ypjmyhl=value;}
			get{return _ypjmyhl;}
		}
		/// <summary>
		/// ZSBZ
		/// </summary>
		public decimal ZSBZ
		{
			set{ _zsbz=value;}
			get{return _zsbz;}
		}
		#endregion Model
	}
}
