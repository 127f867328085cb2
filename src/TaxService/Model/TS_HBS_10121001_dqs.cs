using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121001_dqs:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121001_dqs
	{
		public TS_HBS_10121001_dqs()
		{}
		#region Model
		private string _jsff;
		private string _jsffmc;
		private string _pfkbh;
		private string _pfkmc;
		private string _sqq;
		private string _sqz;
		private string _sybh;
		private string _zspm;
		private string _zspm_mc;
		private string _zszm;
		private string _zszm_mc;
		/// <summary>
		/// jsff
		/// </summary>
		public string jsff
		{
			set{ _jsff=value;}
			get{return _jsff;}
		}
		/// <summary>
		/// jsffmc
		/// </summary>
		public string jsffmc
		{
			set{ _jsffmc=value;}
			get{return _jsffmc;}
		}
		/// <summary>
		/// pfkbh
		/// </summary>
		public string pfkbh
		{
			set{ _pfkbh=value;}
			get{return _pfkbh;}
		}
		/// <summary>
		/// pfkmc
		/// </summary>
		public string pfkmc
		{
			set{ _pfkmc=value;}
			get{return _pfkmc;}
		}
		/// <summary>
		/// sqq
		/// </summary>
		public string sqq
		{
			set{ _sqq=value;}
			get{return _sqq;}
		}
		/// <summary>
		/// sqz
		/// </summary>
		public string sqz
		{
			set{ _sqz=value;}
			get{return _sqz;}
		}
		/// <summary>
		/// sybh
		/// </summary>
		public string sybh
		{
			set{ _sybh=value;}
			get{return _sybh;}
		}
		/// <summary>
		/// zspm
		/// </summary>
		public string zspm
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// zspm_mc
		/// </summary>
		public string zspm_mc
		{
			set{ _zspm_mc=value;}
			get{return _zspm_mc;}
		}
		/// <summary>
		/// zszm
		/// </summary>
		public string zszm
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		/// <summary>
		/// zszm_mc
		/// </summary>
		public string zszm_mc
		{
			set{ _zszm_mc=value;}
			get{return _zszm_mc;}
		}
		#endregion Model
	}
}
