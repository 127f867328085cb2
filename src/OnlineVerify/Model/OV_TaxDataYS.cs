using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 运输发票数据
	/// </summary>
	[Serializable]
	public class OV_TaxDataYS
	{
		public OV_TaxDataYS()
		{}
		#region Model
		private string _sy;
		private string _dm;
		private string _hm;
		private string _kprq;
		private decimal _je;
		private decimal _se;
		private decimal _sl;
		private string _mw;
		private string _shrnsr;
		private string _fhrnsr;
		private string _cyrnsr;
		private string _sjspfnsr;
		private string _curnsr;
		private string _mcode;
		private string _swjgdm;
		private string _dkdwdm;
		private string _fpkind;
		private string _accept;
		private string _carcode;
		private string _cjfs;
		private string _jg;
		private int _flag;
		private string _rzrq;
		private string _rzsm;
		private string _txwj;
		private string _fn;
		private string _gd;
		private string _gn;
		private string _fldm;
		private string _jmh;
		private DateTime _lrrq;
		private string _pzh;
		private int _lsh;
		private int _pc;
		private string _yh;
		private string _web;
		private string _czy;
		private string _nsr;
		/// <summary>
		/// SY
		/// </summary>
		public string SY
		{
			set{ _sy=value;}
			get{return _sy;}
		}
		/// <summary>
		/// DM
		/// </summary>
		public string DM
		{
			set{ _dm=value;}
			get{return _dm;}
		}
		/// <summary>
		/// HM
		/// </summary>
		public string HM
		{
			set{ _hm=value;}
			get{return _hm;}
		}
		/// <summary>
		/// KPRQ
		/// </summary>
		public string KPRQ
		{
			set{ _kprq=value;}
			get{return _kprq;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// SE
		/// </summary>
		public decimal SE
		{
			set{ _se=value;}
			get{return _se;}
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
		/// MW
		/// </summary>
		public string MW
		{
			set{ _mw=value;}
			get{return _mw;}
		}
		/// <summary>
		/// SHRNSR
		/// </summary>
		public string SHRNSR
		{
			set{ _shrnsr=value;}
			get{return _shrnsr;}
		}
		/// <summary>
		/// FHRNSR
		/// </summary>
		public string FHRNSR
		{
			set{ _fhrnsr=value;}
			get{return _fhrnsr;}
		}
		/// <summary>
		/// CYRNSR
		/// </summary>
		public string CYRNSR
		{
			set{ _cyrnsr=value;}
			get{return _cyrnsr;}
		}
		/// <summary>
		/// SJSPFNSR
		/// </summary>
		public string SJSPFNSR
		{
			set{ _sjspfnsr=value;}
			get{return _sjspfnsr;}
		}
		/// <summary>
		/// CURNSR
		/// </summary>
		public string CURNSR
		{
			set{ _curnsr=value;}
			get{return _curnsr;}
		}
		/// <summary>
		/// MCode
		/// </summary>
		public string MCode
		{
			set{ _mcode=value;}
			get{return _mcode;}
		}
		/// <summary>
		/// SWJGDM
		/// </summary>
		public string SWJGDM
		{
			set{ _swjgdm=value;}
			get{return _swjgdm;}
		}
		/// <summary>
		/// DKDWDM
		/// </summary>
		public string DKDWDM
		{
			set{ _dkdwdm=value;}
			get{return _dkdwdm;}
		}
		/// <summary>
		/// FpKind
		/// </summary>
		public string FpKind
		{
			set{ _fpkind=value;}
			get{return _fpkind;}
		}
		/// <summary>
		/// Accept
		/// </summary>
		public string Accept
		{
			set{ _accept=value;}
			get{return _accept;}
		}
		/// <summary>
		/// CarCode
		/// </summary>
		public string CarCode
		{
			set{ _carcode=value;}
			get{return _carcode;}
		}
		/// <summary>
		/// CJFS
		/// </summary>
		public string CJFS
		{
			set{ _cjfs=value;}
			get{return _cjfs;}
		}
		/// <summary>
		/// JG
		/// </summary>
		public string JG
		{
			set{ _jg=value;}
			get{return _jg;}
		}
		/// <summary>
		/// Flag
		/// </summary>
		public int Flag
		{
			set{ _flag=value;}
			get{return _flag;}
		}
		/// <summary>
		/// RZRQ
		/// </summary>
		public string RZRQ
		{
			set{ _rzrq=value;}
			get{return _rzrq;}
		}
		/// <summary>
		/// RZSM
		/// </summary>
		public string RZSM
		{
			set{ _rzsm=value;}
			get{return _rzsm;}
		}
		/// <summary>
		/// TXWJ
		/// </summary>
		public string TXWJ
		{
			set{ _txwj=value;}
			get{return _txwj;}
		}
		/// <summary>
		/// FN
		/// </summary>
		public string FN
		{
			set{ _fn=value;}
			get{return _fn;}
		}
		/// <summary>
		/// GD
		/// </summary>
		public string GD
		{
			set{ _gd=value;}
			get{return _gd;}
		}
		/// <summary>
		/// GN
		/// </summary>
		public string GN
		{
			set{ _gn=value;}
			get{return _gn;}
		}
		/// <summary>
		/// FLDM
		/// </summary>
		public string FLDM
		{
			set{ _fldm=value;}
			get{return _fldm;}
		}
		/// <summary>
		/// JMH
		/// </summary>
		public string JMH
		{
			set{ _jmh=value;}
			get{return _jmh;}
		}
		/// <summary>
		/// LRRQ
		/// </summary>
		public DateTime LRRQ
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		/// <summary>
		/// PZH
		/// </summary>
		public string PZH
		{
			set{ _pzh=value;}
			get{return _pzh;}
		}
		/// <summary>
		/// LSH
		/// </summary>
		public int LSH
		{
			set{ _lsh=value;}
			get{return _lsh;}
		}
		/// <summary>
		/// PC
		/// </summary>
		public int PC
		{
			set{ _pc=value;}
			get{return _pc;}
		}
		/// <summary>
		/// YH
		/// </summary>
		public string YH
		{
			set{ _yh=value;}
			get{return _yh;}
		}
		/// <summary>
		/// Web
		/// </summary>
		public string Web
		{
			set{ _web=value;}
			get{return _web;}
		}
		/// <summary>
		/// CZY
		/// </summary>
		public string CZY
		{
			set{ _czy=value;}
			get{return _czy;}
		}
		/// <summary>
		/// NSR
		/// </summary>
		public string NSR
		{
			set{ _nsr=value;}
			get{return _nsr;}
		}
		#endregion Model

	}
}
