using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_SBRK:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_SBRK
	{
		public TS_SB_SBRK()
		{}
		#region Model
		private decimal _by3;
		private decimal _by6;
		private decimal _dwjf_grbf;
		private decimal _dwjf_shtc;
		private decimal _dwjffl;
		private decimal _dwjfjs;
		private decimal _grjf;
		private string _hkflag;
		private decimal _jehj;
		private string _jhlsh;
		private string _sfxz;
		private string _splsh;
		private string _sqq;
		private string _sqz;
		private string _xzdm;
		private string _xzmc;
		/// <summary>
		/// BY3
		/// </summary>
		public decimal BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		/// <summary>
		/// BY6
		/// </summary>
		public decimal BY6
		{
			set{ _by6=value;}
			get{return _by6;}
		}
		/// <summary>
		/// DWJF_GRBF
		/// </summary>
		public decimal DWJF_GRBF
		{
			set{ _dwjf_grbf=value;}
			get{return _dwjf_grbf;}
		}
		/// <summary>
		/// DWJF_SHTC
		/// </summary>
		public decimal DWJF_SHTC
		{
			set{ _dwjf_shtc=value;}
			get{return _dwjf_shtc;}
		}
		/// <summary>
		/// DWJFFL
		/// </summary>
		public decimal DWJFFL
		{
			set{ _dwjffl=value;}
			get{return _dwjffl;}
		}
		/// <summary>
		/// DWJFJS
		/// </summary>
		public decimal DWJFJS
		{
			set{ _dwjfjs=value;}
			get{return _dwjfjs;}
		}
		/// <summary>
		/// GRJF
		/// </summary>
		public decimal GRJF
		{
			set{ _grjf=value;}
			get{return _grjf;}
		}
		/// <summary>
		/// HKFLAG
		/// </summary>
		public string HKFLAG
		{
			set{ _hkflag=value;}
			get{return _hkflag;}
		}
		/// <summary>
		/// JEHJ
		/// </summary>
		public decimal JEHJ
		{
			set{ _jehj=value;}
			get{return _jehj;}
		}
		/// <summary>
		/// JHLSH
		/// </summary>
		public string JHLSH
		{
			set{ _jhlsh=value;}
			get{return _jhlsh;}
		}
		/// <summary>
		/// SFXZ
		/// </summary>
		public string SFXZ
		{
			set{ _sfxz=value;}
			get{return _sfxz;}
		}
		/// <summary>
		/// SPLSH
		/// </summary>
		public string SPLSH
		{
			set{ _splsh=value;}
			get{return _splsh;}
		}
		/// <summary>
		/// SQQ
		/// </summary>
		public string SQQ
		{
			set{ _sqq=value;}
			get{return _sqq;}
		}
		/// <summary>
		/// SQZ
		/// </summary>
		public string SQZ
		{
			set{ _sqz=value;}
			get{return _sqz;}
		}
		/// <summary>
		/// XZDM
		/// </summary>
		public string XZDM
		{
			set{ _xzdm=value;}
			get{return _xzdm;}
		}
		/// <summary>
		/// XZMC
		/// </summary>
		public string XZMC
		{
			set{ _xzmc=value;}
			get{return _xzmc;}
		}
		#endregion Model
	}
}
