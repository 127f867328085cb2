using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_Noise:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_Noise
	{
		public TS_HBS_Noise()
		{}
		#region Model
		private string _bzzyj;
		private string _bzzzj;
		private string _hbsjcxxuuid;
		private string _hgbhssybh;
		private string _pfkmc;
		private string _pfkwz;
		private string _sbbz;
		private string _sfzycsbz;
		private string _syuuid;
		private string _yxbz;
		private string _zsjcxxuuid;
		private string _zspmdm;
		private string _zsygnqlxdm;
		private string _zxbz1;
		/// <summary>
		/// Bzzyj
		/// </summary>
		public string Bzzyj
		{
			set{ _bzzyj=value;}
			get{return _bzzyj;}
		}
		/// <summary>
		/// Bzzzj
		/// </summary>
		public string Bzzzj
		{
			set{ _bzzzj=value;}
			get{return _bzzzj;}
		}
		/// <summary>
		/// Hbsjcxxuuid
		/// </summary>
		public string Hbsjcxxuuid
		{
			set{ _hbsjcxxuuid=value;}
			get{return _hbsjcxxuuid;}
		}
		/// <summary>
		/// Hgbhssybh
		/// </summary>
		public string Hgbhssybh
		{
			set{ _hgbhssybh=value;}
			get{return _hgbhssybh;}
		}
		/// <summary>
		/// Pfkmc
		/// </summary>
		public string Pfkmc
		{
			set{ _pfkmc=value;}
			get{return _pfkmc;}
		}
		/// <summary>
		/// Pfkwz
		/// </summary>
		public string Pfkwz
		{
			set{ _pfkwz=value;}
			get{return _pfkwz;}
		}
		/// <summary>
		/// Sbbz
		/// </summary>
		public string Sbbz
		{
			set{ _sbbz=value;}
			get{return _sbbz;}
		}
		/// <summary>
		/// Sfzycsbz
		/// </summary>
		public string Sfzycsbz
		{
			set{ _sfzycsbz=value;}
			get{return _sfzycsbz;}
		}
		/// <summary>
		/// Syuuid
		/// </summary>
		public string Syuuid
		{
			set{ _syuuid=value;}
			get{return _syuuid;}
		}
		/// <summary>
		/// Yxbz
		/// </summary>
		public string Yxbz
		{
			set{ _yxbz=value;}
			get{return _yxbz;}
		}
		/// <summary>
		/// Zsjcxxuuid
		/// </summary>
		public string Zsjcxxuuid
		{
			set{ _zsjcxxuuid=value;}
			get{return _zsjcxxuuid;}
		}
		/// <summary>
		/// ZspmDm
		/// </summary>
		public string ZspmDm
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		/// <summary>
		/// ZsygnqlxDm
		/// </summary>
		public string ZsygnqlxDm
		{
			set{ _zsygnqlxdm=value;}
			get{return _zsygnqlxdm;}
		}
		/// <summary>
		/// Zxbz1
		/// </summary>
		public string Zxbz1
		{
			set{ _zxbz1=value;}
			get{return _zxbz1;}
		}
		#endregion Model
	}
}
