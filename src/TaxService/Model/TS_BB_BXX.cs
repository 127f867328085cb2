using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_BXX:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_BXX
	{
		public TS_BB_BXX()
		{}
		#region Model
		private int _ismust;
		private int _orderno;
		private string _xmlpath;
		private int _bdh;
		private string _bjc;
		private string _bsm;
		private int _bw;
		private string _sz;
		private int _szlb;
		private int _uiszdm;
		private string _bmc;
		private string _nsrsbh;
		private string _sssq;
		private string _pzzldm;
		/// <summary>
		/// IsMust
		/// </summary>
		public int IsMust
		{
			set{ _ismust=value;}
			get{return _ismust;}
		}
		/// <summary>
		/// OrderNo
		/// </summary>
		public int OrderNo
		{
			set{ _orderno=value;}
			get{return _orderno;}
		}
		/// <summary>
		/// XmlPath
		/// </summary>
		public string XmlPath
		{
			set{ _xmlpath=value;}
			get{return _xmlpath;}
		}
		/// <summary>
		/// BDH
		/// </summary>
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
		}
		/// <summary>
		/// BJC
		/// </summary>
		public string BJC
		{
			set{ _bjc=value;}
			get{return _bjc;}
		}
		/// <summary>
		/// BSM
		/// </summary>
		public string BSM
		{
			set{ _bsm=value;}
			get{return _bsm;}
		}
		/// <summary>
		/// BW
		/// </summary>
		public int BW
		{
			set{ _bw=value;}
			get{return _bw;}
		}
		/// <summary>
		/// SZ
		/// </summary>
		public string SZ
		{
			set{ _sz=value;}
			get{return _sz;}
		}
		/// <summary>
		/// SZLB
		/// </summary>
		public int SZLB
		{
			set{ _szlb=value;}
			get{return _szlb;}
		}
		/// <summary>
		/// UISZDM
		/// </summary>
		public int UISZDM
		{
			set{ _uiszdm=value;}
			get{return _uiszdm;}
		}
		/// <summary>
		/// BMC
		/// </summary>
		public string BMC
		{
			set{ _bmc=value;}
			get{return _bmc;}
		}
		/// <summary>
		/// Nsrsbh
		/// </summary>
		public string Nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// SSSQ
		/// </summary>
		public string SSSQ
		{
			set{ _sssq=value;}
			get{return _sssq;}
		}
		/// <summary>
		/// PZZLDM
		/// </summary>
		public string PZZLDM
		{
			set{ _pzzldm=value;}
			get{return _pzzldm;}
		}
		#endregion Model
	}
}
