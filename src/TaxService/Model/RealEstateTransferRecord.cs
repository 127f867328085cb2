using System;
namespace Pelbevio.eTax.TaxService.Model{
	/// <summary>
	/// One property record for a real estate filing, holding the taxpayer, the property location,
	/// the counterparty, the contract and declared amounts, any relief, and acceptance details.
	/// </summary>
	[System.Serializable]
	public class RealEstateTransferRecord
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The listing number is a non-nullable int that defaults to zero when never assigned.
		/// </summary>
		private int _bdh;
		private string _glbm;
		private string _nsrsbh;
		private string _nsrmc;
		/// <summary>
		/// Every date here is a string, including the contract, declaration and acceptance ranges,
		/// so their format and the order of each pair are not checked.
		/// </summary>
		private string _tbrq;
		private string _nsrlb;
		private string _sfzjlx;
		private string _sfzjmc;
		private string _sfzjhm;
		private string _fcbh;
		private string _fcmc;
		private string _fcyt;
		/// <summary>
		/// The address is split into province, city, district, street and a free-text remainder;
		/// the first property keeps the lower-case name sheng.
		/// </summary>
		private string _sheng;
		private string _shi;
		private string _qx;
		private string _jd;
		private string _qtdz;
		private string _zgkg;
		private string _czfsbh;
		private string _czfmc;
		/// <summary>
		/// The area and the contract, declared and relief amounts are nullable, so an amount that
		/// was not filled in stays null instead of becoming zero.
		/// </summary>
		private decimal? _czmj;
		private decimal? _htzjsr;
		private string _htrqq;
		private string _htrqz;
		private decimal? _sbzjsr;
		private string _sbrqq;
		private string _sbrqz;
		/// <summary>
		/// The relief code and name are separate strings; nothing here keeps them matching each
		/// other or requires a relief amount when a code is present.
		/// </summary>
		private string _jmxzdm;
		private string _jmxzmc;
		private decimal? _jmzjsr;
		private decimal? _jmse;
		/// <summary>
		/// The agent fields are optional, so null means no agent was recorded.
		/// </summary>
		private string _dlr;
		private string _dlrsfzh;
		private string _slr;
		private string _slrq;
		private string _sljg;
		#endregion

		#region 对象成员


		/// <summary>
		/// SerialNumber
		/// </summary>
		public int SerialNumber
		{
			get{return _bxh;}
			set{_bxh=value;}
		}

		/// <summary>
		/// LineNumber
		/// </summary>
		public int LineNumber
		{
			get{return _lc;}
			set{_lc=value;}
		}

		/// <summary>
		/// ListingNumber
		/// </summary>
		public int ListingNumber
		{
			get{return _bdh;}
			set{_bdh=value;}
		}

		/// <summary>
		/// AdministrativeCode
		/// </summary>
		public string AdministrativeCode
		{
			get{return _glbm;}
			set{_glbm=value;}
		}

		/// <summary>
		/// TaxpayerId
		/// </summary>
		public string TaxpayerId
		{
			get{return _nsrsbh;}
			set{_nsrsbh=value;}
		}

		/// <summary>
		/// TaxpayerName
		/// </summary>
		public string TaxpayerName
		{
			get{return _nsrmc;}
			set{_nsrmc=value;}
		}

		/// <summary>
		/// DeclarationDate
		/// </summary>
		public string DeclarationDate
		{
			get{return _tbrq;}
			set{_tbrq=value;}
		}

		/// <summary>
		/// TaxpayerCategory
		/// </summary>
		public string TaxpayerCategory
		{
			get{return _nsrlb;}
			set{_nsrlb=value;}
		}

		/// <summary>
		/// IdType
		/// </summary>
		public string IdType
		{
			get{return _sfzjlx;}
			set{_sfzjlx=value;}
		}

		/// <summary>
		/// IdTypeName
		/// </summary>
		public string IdTypeName
		{
			get{return _sfzjmc;}
			set{_sfzjmc=value;}
		}

		/// <summary>
		/// IdNumber
		/// </summary>
		public string IdNumber
		{
			get{return _sfzjhm;}
			set{_sfzjhm=value;}
		}

		/// <summary>
		/// PropertyNumber
		/// </summary>
		public string PropertyNumber
		{
			get{return _fcbh;}
			set{_fcbh=value;}
		}

		/// <summary>
		/// PropertyName
		/// </summary>
		public string PropertyName
		{
			get{return _fcmc;}
			set{_fcmc=value;}
		}

		/// <summary>
		/// PropertyUse
		/// </summary>
		public string PropertyUse
		{
			get{return _fcyt;}
			set{_fcyt=value;}
		}

		/// <summary>
		/// sheng
		/// </summary>
		public string sheng
		{
			get{return _sheng;}
			set{_sheng=value;}
		}

		/// <summary>
		/// City
		/// </summary>
		public string City
		{
			get{return _shi;}
			set{_shi=value;}
		}

		/// <summary>
		/// District
		/// </summary>
		public string District
		{
			get{return _qx;}
			set{_qx=value;}
		}

		/// <summary>
		/// Street
		/// </summary>
		public string Street
		{
			get{return _jd;}
			set{_jd=value;}
		}

		/// <summary>
		/// OtherAddress
		/// </summary>
		public string OtherAddress
		{
			get{return _qtdz;}
			set{_qtdz=value;}
		}

		/// <summary>
		/// ManagementOffice
		/// </summary>
		public string ManagementOffice
		{
			get{return _zgkg;}
			set{_zgkg=value;}
		}

		/// <summary>
		/// TransferorCode
		/// </summary>
		public string TransferorCode
		{
			get{return _czfsbh;}
			set{_czfsbh=value;}
		}

		/// <summary>
		/// TransferorName
		/// </summary>
		public string TransferorName
		{
			get{return _czfmc;}
			set{_czfmc=value;}
		}

		/// <summary>
		/// PropertyArea
		/// </summary>
		public decimal? PropertyArea
		{
			get{return _czmj;}
			set{_czmj=value;}
		}

		/// <summary>
		/// ContractAmount
		/// </summary>
		public decimal? ContractAmount
		{
			get{return _htzjsr;}
			set{_htzjsr=value;}
		}

		/// <summary>
		/// ContractDateFrom
		/// </summary>
		public string ContractDateFrom
		{
			get{return _htrqq;}
			set{_htrqq=value;}
		}

		/// <summary>
		/// ContractDateTo
		/// </summary>
		public string ContractDateTo
		{
			get{return _htrqz;}
			set{_htrqz=value;}
		}

		/// <summary>
		/// DeclaredAmount
		/// </summary>
		public decimal? DeclaredAmount
		{
			get{return _sbzjsr;}
			set{_sbzjsr=value;}
		}

		/// <summary>
		/// DeclareDateFrom
		/// </summary>
		public string DeclareDateFrom
		{
			get{return _sbrqq;}
			set{_sbrqq=value;}
		}

		/// <summary>
		/// DeclareDateTo
		/// </summary>
		public string DeclareDateTo
		{
			get{return _sbrqz;}
			set{_sbrqz=value;}
		}

		/// <summary>
		/// TaxReliefCode
		/// </summary>
		public string TaxReliefCode
		{
			get{return _jmxzdm;}
			set{_jmxzdm=value;}
		}

		/// <summary>
		/// TaxReliefName
		/// </summary>
		public string TaxReliefName
		{
			get{return _jmxzmc;}
			set{_jmxzmc=value;}
		}

		/// <summary>
		/// ReliefBasisAmount
		/// </summary>
		public decimal? ReliefBasisAmount
		{
			get{return _jmzjsr;}
			set{_jmzjsr=value;}
		}

		/// <summary>
		/// ReliefAmount
		/// </summary>
		public decimal? ReliefAmount
		{
			get{return _jmse;}
			set{_jmse=value;}
		}

		/// <summary>
		/// AgentName
		/// </summary>
		public string AgentName
		{
			get{return _dlr;}
			set{_dlr=value;}
		}

		/// <summary>
		/// AgentIdNumber
		/// </summary>
		public string AgentIdNumber
		{
			get{return _dlrsfzh;}
			set{_dlrsfzh=value;}
		}

		/// <summary>
		/// AcceptedBy
		/// </summary>
		public string AcceptedBy
		{
			get{return _slr;}
			set{_slr=value;}
		}

		/// <summary>
		/// AcceptedDate
		/// </summary>
		public string AcceptedDate
		{
			get{return _slrq;}
			set{_slrq=value;}
		}

		/// <summary>
		/// AcceptingAuthority
		/// </summary>
		public string AcceptingAuthority
		{
			get{return _sljg;}
			set{_sljg=value;}
		}
		#endregion
	}
}
