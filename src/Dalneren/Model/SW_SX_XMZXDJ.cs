/*
 * Holds fifteen string values for one record as PascalCase get/set properties over private fields,
 * with no checks, no conversions and no [Serializable] attribute. Each value is null until set,
 * and name-based mapping sees the PascalCase names.
 */
namespace Pelbevio.eTax.Dalneren.Model
{
	/// <summary>
	/// 项目注销登记
	/// </summary>
	public  class  SW_SX_XMZXDJ
	{
		#region Model
		private string _bxh;
		private string _nsrsbh;
		private string _nsrmc;
		private string _xmdm;
		private string _xmmc;
		/// <summary>
		/// The four members Zzssbynse to Sdsyjse are independent strings, and no sum, difference or
		/// balance among them is computed here. As a result "0", "" and null stay three distinct
		/// values.
		/// </summary>
		private string _zzssbynse;
		private string _zzsyjse;
		private string _sdsynse;
		private string _sdsyjse;
		private string _xmszdyj;
		private string _jgszdyj;
		private string _lrrq;
		private string _xmlx;
		private string _zt;
		private string _zxyysm;

		public string Bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public string Nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public string Nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		public string Xmdm
		{
			set{ _xmdm=value;}
			get{return _xmdm;}
		}
		public string Xmmc
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		public string Zzssbynse
		{
			set{ _zzssbynse=value;}
			get{return _zzssbynse;}
		}
		public string Zzsyjse
		{
			set{ _zzsyjse=value;}
			get{return _zzsyjse;}
		}
		public string Sdsynse
		{
			set{ _sdsynse=value;}
			get{return _sdsynse;}
		}
		public string Sdsyjse
		{
			set{ _sdsyjse=value;}
			get{return _sdsyjse;}
		}
		public string Xmszdyj
		{
			set{ _xmszdyj=value;}
			get{return _xmszdyj;}
		}
		public string Jgszdyj
		{
			set{ _jgszdyj=value;}
			get{return _jgszdyj;}
		}
		public string Lrrq
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		public string Xmlx
		{
			set{ _xmlx=value;}
			get{return _xmlx;}
		}
		public string Zt
		{
			set{ _zt=value;}
			get{return _zt;}
		}
		public string Zxyysm
		{
			set{ _zxyysm=value;}
			get{return _zxyysm;}
		}
		#endregion Model

	}
}
