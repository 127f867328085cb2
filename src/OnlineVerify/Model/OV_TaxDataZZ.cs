using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 增值税专用发票抵扣联数据
	/// </summary>
	[Serializable]
	public class OV_TaxDataZZ
	{
		public OV_TaxDataZZ()
		{}
		#region Model
		private string _sy;
		private string _gf;
		private string _xf;
		private string _dm;
		private string _hm;
		private DateTime _kprq;
		private decimal _je;
		private decimal _se;
		private string _mw;
		private string _bb;
		private string _jg;
		private string _flag;
		private string _rzrq;
		private string _txwj;
		private decimal _sl;
		private string _fn;
		private string _gd;
		private string _fldm;
		private string _jmh;
		private DateTime _lrrq;
		private string _pzh;
		private decimal _lsh;
		private decimal _pc;
		private string _yh;
		private string _web;
		private string _hzfw;
		private string _mw1;
		private string _mw2;
		private string _mw3;
		private string _xfmc;
		private string _gfmc;
		private string _wphs;
		private string _validflag;
		private string _czy;
		private string _nsr;
		private string _mytx;
		private string _jqbh;
		private string _hzfwtype;
		private string _qdyh;
		private string _hzerr;
		/// <summary>
		/// SY
		/// </summary>
		public string SY
		{
			set{ _sy=value;}
			get{return _sy;}
		}
		/// <summary>
		/// GF
		/// </summary>
		public string GF
		{
			set{ _gf=value;}
			get{return _gf;}
		}
		/// <summary>
		/// XF
		/// </summary>
		public string XF
		{
			set{ _xf=value;}
			get{return _xf;}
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
		public DateTime KPRQ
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
		/// MW
		/// </summary>
		public string MW
		{
			set{ _mw=value;}
			get{return _mw;}
		}
		/// <summary>
		/// BB
		/// </summary>
		public string BB
		{
			set{ _bb=value;}
			get{return _bb;}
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
		public string Flag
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
		/// TXWJ
		/// </summary>
		public string TXWJ
		{
			set{ _txwj=value;}
			get{return _txwj;}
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
		public decimal LSH
		{
			set{ _lsh=value;}
			get{return _lsh;}
		}
		/// <summary>
		/// PC
		/// </summary>
		public decimal PC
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
		/// HZFW
		/// </summary>
		public string HZFW
		{
			set{ _hzfw=value;}
			get{return _hzfw;}
		}
		/// <summary>
		/// MW1
		/// </summary>
		public string MW1
		{
			set{ _mw1=value;}
			get{return _mw1;}
		}
		/// <summary>
		/// MW2
		/// </summary>
		public string MW2
		{
			set{ _mw2=value;}
			get{return _mw2;}
		}
		/// <summary>
		/// MW3
		/// </summary>
		public string MW3
		{
			set{ _mw3=value;}
			get{return _mw3;}
		}
		/// <summary>
		/// XFMC
		/// </summary>
		public string XFMC
		{
			set{ _xfmc=value;}
			get{return _xfmc;}
		}
		/// <summary>
		/// GFMC
		/// </summary>
		public string GFMC
		{
			set{ _gfmc=value;}
			get{return _gfmc;}
		}
		/// <summary>
		/// WPHS
		/// </summary>
		public string WPHS
		{
			set{ _wphs=value;}
			get{return _wphs;}
		}
		/// <summary>
		/// ValidFlag
		/// </summary>
		public string ValidFlag
		{
			set{ _validflag=value;}
			get{return _validflag;}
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
		/// <summary>
		/// MYTX
		/// </summary>
		public string MYTX
		{
			set{ _mytx=value;}
			get{return _mytx;}
		}
		/// <summary>
		/// JQBH
		/// </summary>
		public string JQBH
		{
			set{ _jqbh=value;}
			get{return _jqbh;}
		}
		/// <summary>
		/// HZFWType
		/// </summary>
		public string HZFWType
		{
			set{ _hzfwtype=value;}
			get{return _hzfwtype;}
		}
		/// <summary>
		/// QDYH
		/// </summary>
		public string QDYH
		{
			set{ _qdyh=value;}
			get{return _qdyh;}
		}
		/// <summary>
		/// HZERR
		/// </summary>
		public string HZERR
		{
			set{ _hzerr=value;}
			get{return _hzerr;}
		}
		#endregion Model

	}
}
