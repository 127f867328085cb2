using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// LandTaxTaxpayer:实体类
	/// </summary>
	[Serializable]
	public class LandTaxTaxpayer
	{
		public LandTaxTaxpayer()
		{}
		#region Model
		private string _nsrsbh;
		private string _nsrmc;
		private string _skssqq;
		private string _skssqz;
		private string _tbrq;
		private string _sbrq1;
		private string _sbsxdm1;
		private string _xmmc;
		private string _xmdz;
		private string _bdcxmbh;
		private string _syjdxzdm;
		private string _syzgswskfjdm;
		private string _pzxh;
		private string _sbuuid;
		/// <summary>
		/// nsrsbh
		/// </summary>
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// nsrmc
		/// </summary>
		public string nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// skssqq
		/// </summary>
		public string skssqq
		{
			set{ _skssqq=value;}
			get{return _skssqq;}
		}
		/// <summary>
		/// skssqz
		/// </summary>
		public string skssqz
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}
		/// <summary>
		/// tbrq
		/// </summary>
		public string tbrq
		{
			set{ _tbrq=value;}
			get{return _tbrq;}
		}
		/// <summary>
		/// sbrq1
		/// </summary>
		public string sbrq1
		{
			set{ _sbrq1=value;}
			get{return _sbrq1;}
		}
		/// <summary>
		/// sbsxDm1
		/// </summary>
		public string sbsxDm1
		{
			set{ _sbsxdm1=value;}
			get{return _sbsxdm1;}
		}
		/// <summary>
		/// xmmc
		/// </summary>
		public string xmmc
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// xmdz
		/// </summary>
		public string xmdz
		{
			set{ _xmdz=value;}
			get{return _xmdz;}
		}
		/// <summary>
		/// bdcxmbh
		/// </summary>
		public string bdcxmbh
		{
			set{ _bdcxmbh=value;}
			get{return _bdcxmbh;}
		}
		/// <summary>
		/// syJdxzDm
		/// </summary>
		public string syJdxzDm
		{
			set{ _syjdxzdm=value;}
			get{return _syjdxzdm;}
		}
		/// <summary>
		/// syZgswskfjDm
		/// </summary>
		public string syZgswskfjDm
		{
			set{ _syzgswskfjdm=value;}
			get{return _syzgswskfjdm;}
		}
		/// <summary>
		/// pzxh
		/// </summary>
		public string pzxh
		{
			set{ _pzxh=value;}
			get{return _pzxh;}
		}
		/// <summary>
		/// sbuuid
		/// </summary>
		public string sbuuid
		{
			set{ _sbuuid=value;}
			get{return _sbuuid;}
		}
		#endregion Model
	}
}
