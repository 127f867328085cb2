using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_KJBGB_CZZS:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_KJBGB_CZZS
	{
		public OD_SD_KJBGB_CZZS()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _gjdm;
		private string _gjmc;
		private decimal _hl;
		private string _hth;
		private string _htmc;
		private decimal _kce;
		private decimal _kjsde;
		private string _nsrmc;
		private string _nsrsbh;
		private string _qdrq;
		private decimal _rmbhj;
		private decimal _rmbje;
		private string _sdxmdm;
		private string _sdxmmc;
		private decimal _sl;
		private string _wbdm;
		private decimal _wbje;
		private string _wbmc;
		private decimal _ynssde;
		private decimal _zrmb;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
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
		/// GJDM
		/// </summary>
		public string GJDM
		{
			set{ _gjdm=value;}
			get{return _gjdm;}
		}
		/// <summary>
		/// GJMC
		/// </summary>
		public string GJMC
		{
			set{ _gjmc=value;}
			get{return _gjmc;}
		}
		/// <summary>
		/// HL
		/// </summary>
		public decimal HL
		{
			set{ _hl=value;}
			get{return _hl;}
		}
		/// <summary>
		/// HTH
		/// </summary>
		public string HTH
		{
			set{ _hth=value;}
			get{return _hth;}
		}
		/// <summary>
		/// HTMC
		/// </summary>
		public string HTMC
		{
			set{ _htmc=value;}
			get{return _htmc;}
		}
		/// <summary>
		/// KCE
		/// </summary>
		public decimal KCE
		{
			set{ _kce=value;}
			get{return _kce;}
		}
		/// <summary>
		/// KJSDE
		/// </summary>
		public decimal KJSDE
		{
			set{ _kjsde=value;}
			get{return _kjsde;}
		}
		/// <summary>
		/// NSRMC
		/// </summary>
		public string NSRMC
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// QDRQ
		/// </summary>
		public string QDRQ
		{
			set{ _qdrq=value;}
			get{return _qdrq;}
		}
		/// <summary>
		/// RMBHJ
		/// </summary>
		public decimal RMBHJ
		{
			set{ _rmbhj=value;}
			get{return _rmbhj;}
		}
		/// <summary>
		/// RMBJE
		/// </summary>
		public decimal RMBJE
		{
			set{ _rmbje=value;}
			get{return _rmbje;}
		}
		/// <summary>
		/// SDXMDM
		/// </summary>
		public string SDXMDM
		{
			set{ _sdxmdm=value;}
			get{return _sdxmdm;}
		}
		/// <summary>
		/// SDXMMC
		/// </summary>
		public string SDXMMC
		{
			set{ _sdxmmc=value;}
			get{return _sdxmmc;}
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
		/// WBDM
		/// </summary>
		public string WBDM
		{
			set{ _wbdm=value;}
			get{return _wbdm;}
		}
		/// <summary>
		/// WBJE
		/// </summary>
		public decimal WBJE
		{
			set{ _wbje=value;}
			get{return _wbje;}
		}
		/// <summary>
		/// WBMC
		/// </summary>
		public string WBMC
		{
			set{ _wbmc=value;}
			get{return _wbmc;}
		}
		/// <summary>
		/// YNSSDE
		/// </summary>
		public decimal YNSSDE
		{
			set{ _ynssde=value;}
			get{return _ynssde;}
		}
		/// <summary>
		/// ZRMB
		/// </summary>
		public decimal ZRMB
		{
			set{ _zrmb=value;}
			get{return _zrmb;}
		}
		#endregion Model

	}
}
