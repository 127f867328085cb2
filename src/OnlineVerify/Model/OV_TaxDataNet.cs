using System;
namespace Pelbevio.eTax.OnlineVerify.Model
{
	/// <summary>
	/// 网上认证数据
	/// </summary>
	[Serializable]
	public class OV_TaxDataNet
	{
		public OV_TaxDataNet()
		{}
		#region Model
		private string _sy;
		private string _dm;
		private string _hm;
		private decimal _je;
		private string _datname;
		private decimal _se;
		private DateTime _kprq;
		private DateTime _rzrq;
		private string _hzfw;
		private string _jqbh;
		private string _mytx;
		private string _error;
		private string _rzjg;
		private string _gf;
		private string _xf;
		private string _vuser;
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
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// DatName
		/// </summary>
		public string DatName
		{
			set{ _datname=value;}
			get{return _datname;}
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
		/// KPRQ
		/// </summary>
		public DateTime KPRQ
		{
			set{ _kprq=value;}
			get{return _kprq;}
		}
		/// <summary>
		/// RZRQ
		/// </summary>
		public DateTime RZRQ
		{
			set{ _rzrq=value;}
			get{return _rzrq;}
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
		/// JQBH
		/// </summary>
		public string JQBH
		{
			set{ _jqbh=value;}
			get{return _jqbh;}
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
		/// ERROR
		/// </summary>
		public string ERROR
		{
			set{ _error=value;}
			get{return _error;}
		}
		/// <summary>
		/// RZJG
		/// </summary>
		public string RZJG
		{
			set{ _rzjg=value;}
			get{return _rzjg;}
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
		/// VUser
		/// </summary>
		public string VUser
		{
			set{ _vuser=value;}
			get{return _vuser;}
		}
		#endregion Model

	}
}
