/*
 * Holds twenty string values for one record, with PascalCase properties over lowercase private
 * fields, unlike the lowercase property names most of the models alongside it use. Serializers and
 * mappers that match by property name and case, such as XmlSerializer by default, therefore see
 * Nsrsbh rather than nsrsbh. No property validates or converts its value. The class has no
 * constructor or [Serializable] attribute, and every value starts null.
 */
namespace Pelbevio.eTax.Dalneren.Model
{
	/// <summary>
	/// 项目变更登记
	/// </summary>
	public  class  SW_SX_XMBGDJ
	{
		#region Model
		private string _nsrsbh;
		private string _nsrmc;
		private string _xmdm;
		private string _xmmc;
		private string _xmdz;
		private string _bxh;
		private string _lc;
		private string _bgxxh;
		private string _bgxmc;
		/// <summary>
		/// Bgqnr/Bgqmc and Bghnr/Bghmc are four separate strings. Nothing here compares the two
		/// pairs or requires them to differ, so a record with identical values in both is accepted.
		/// </summary>
		private string _bgqnr;
		private string _bgqmc;
		private string _bghnr;
		private string _bghmc;
		private string _bgyy;
		private string _sqrq;
		private string _bgrq;
		private string _sgy;
		private string _xmlx;
		private string _zgkg;
		private string _zt;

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
		public string Xmdz
		{
			set{ _xmdz=value;}
			get{return _xmdz;}
		}
		public string Lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string Bgxxh
		{
			set{ _bgxxh=value;}
			get{return _bgxxh;}
		}
		public string Bgqnr
		{
			set{ _bgqnr=value;}
			get{return _bgqnr;}
		}
		public string Bgqmc
		{
			set{ _bgqmc=value;}
			get{return _bgqmc;}
		}
		public string Bghnr
		{
			set{ _bghnr=value;}
			get{return _bghnr;}
		}
		public string Bghmc
		{
			set{ _bghmc=value;}
			get{return _bghmc;}
		}
		public string Bgyy
		{
			set{ _bgyy=value;}
			get{return _bgyy;}
		}
		public string Sqrq
		{
			set{ _sqrq=value;}
			get{return _sqrq;}
		}
		public string Bgrq
		{
			set{ _bgrq=value;}
			get{return _bgrq;}
		}
		public string Sgy
		{
			set{ _sgy=value;}
			get{return _sgy;}
		}
		public string Xmlx
		{
			set{ _xmlx=value;}
			get{return _xmlx;}
		}
		public string Bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public string Zgkg
		{
			set{ _zgkg=value;}
			get{return _zgkg;}
		}
		public string Zt
		{
			set{ _zt=value;}
			get{return _zt;}
		}
		public string Bgxmc
		{
			set{ _bgxmc=value;}
			get{return _bgxmc;}
		}
		#endregion Model

	}
}
