using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YSBTJ:实体类
	/// </summary>
	[Serializable]
	public class TS_YSBTJ
	{
		public TS_YSBTJ()
		{}
		#region Model
		private string _djxh;
		private string _hy_dm;
		private string _lrr_dm;
		private string _lrrq;
		private string _nd;
		private string _nsqx_dm;
		private string _nssbrq;
		private string _sbfs_dm;
		private string _sbqx;
		private string _sfcbjjkwsb;
		private string _sjgsdq;
		private string _sjlybz;
		private DateTime _sjtb_sj;
		private string _skssqq;
		private string _skssqz;
		private string _ssgly_dm;
		private string _sybh_1;
		private string _xgr_dm;
		private string _xgrq;
		private string _yf;
		private string _ysbqx;
		private string _ysbtjuuid;
		private string _zfbz_1;
		private string _zfr_dm;
		private string _zfrq_1;
		private string _zgswj_dm;
		private string _zgswskfj_dm;
		private string _zsdlfs_dm;
		private string _zsfs_dm;
		private string _zspm_dm;
		private string _zsxm_dm;
		/// <summary>
		/// djxh
		/// </summary>
		public string djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// HY_DM
		/// </summary>
		public string HY_DM
		{
			set{ _hy_dm=value;}
			get{return _hy_dm;}
		}
		/// <summary>
		/// LRR_DM
		/// </summary>
		public string LRR_DM
		{
			set{ _lrr_dm=value;}
			get{return _lrr_dm;}
		}
		/// <summary>
		/// LRRQ
		/// </summary>
		public string LRRQ
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		/// <summary>
		/// ND
		/// </summary>
		public string ND
		{
			set{ _nd=value;}
			get{return _nd;}
		}
		/// <summary>
		/// NSQX_DM
		/// </summary>
		public string NSQX_DM
		{
			set{ _nsqx_dm=value;}
			get{return _nsqx_dm;}
		}
		/// <summary>
		/// NSSBRQ
		/// </summary>
		public string NSSBRQ
		{
			set{ _nssbrq=value;}
			get{return _nssbrq;}
		}
		/// <summary>
		/// SBFS_DM
		/// </summary>
		public string SBFS_DM
		{
			set{ _sbfs_dm=value;}
			get{return _sbfs_dm;}
		}
		/// <summary>
		/// SBQX
		/// </summary>
		public string SBQX
		{
			set{ _sbqx=value;}
			get{return _sbqx;}
		}
		/// <summary>
		/// SFCBJJKWSB
		/// </summary>
		public string SFCBJJKWSB
		{
			set{ _sfcbjjkwsb=value;}
			get{return _sfcbjjkwsb;}
		}
		/// <summary>
		/// SJGSDQ
		/// </summary>
		public string SJGSDQ
		{
			set{ _sjgsdq=value;}
			get{return _sjgsdq;}
		}
		/// <summary>
		/// SJLYBZ
		/// </summary>
		public string SJLYBZ
		{
			set{ _sjlybz=value;}
			get{return _sjlybz;}
		}
		/// <summary>
		/// SJTB_SJ
		/// </summary>
		public DateTime SJTB_SJ
		{
			set{ _sjtb_sj=value;}
			get{return _sjtb_sj;}
		}
		/// <summary>
		/// SKSSQQ
		/// </summary>
		public string SKSSQQ
		{
			set{ _skssqq=value;}
			get{return _skssqq;}
		}
		/// <summary>
		/// SKSSQZ
		/// </summary>
		public string SKSSQZ
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}
		/// <summary>
		/// SSGLY_DM
		/// </summary>
		public string SSGLY_DM
		{
			set{ _ssgly_dm=value;}
			get{return _ssgly_dm;}
		}
		/// <summary>
		/// SYBH_1
		/// </summary>
		public string SYBH_1
		{
			set{ _sybh_1=value;}
			get{return _sybh_1;}
		}
		/// <summary>
		/// XGR_DM
		/// </summary>
		public string XGR_DM
		{
			set{ _xgr_dm=value;}
			get{return _xgr_dm;}
		}
		/// <summary>
		/// XGRQ
		/// </summary>
		public string XGRQ
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		/// <summary>
		/// YF
		/// </summary>
		public string YF
		{
			set{ _yf=value;}
			get{return _yf;}
		}
		/// <summary>
		/// YSBQX
		/// </summary>
		public string YSBQX
		{
			set{ _ysbqx=value;}
			get{return _ysbqx;}
		}
		/// <summary>
		/// YSBTJUUID
		/// </summary>
		public string YSBTJUUID
		{
			set{ _ysbtjuuid=value;}
			get{return _ysbtjuuid;}
		}
		/// <summary>
		/// ZFBZ_1
		/// </summary>
		public string ZFBZ_1
		{
			set{ _zfbz_1=value;}
			get{return _zfbz_1;}
		}
		/// <summary>
		/// ZFR_DM
		/// </summary>
		public string ZFR_DM
		{
			set{ _zfr_dm=value;}
			get{return _zfr_dm;}
		}
		/// <summary>
		/// ZFRQ_1
		/// </summary>
		public string ZFRQ_1
		{
			set{ _zfrq_1=value;}
			get{return _zfrq_1;}
		}
		/// <summary>
		/// ZGSWJ_DM
		/// </summary>
		public string ZGSWJ_DM
		{
			set{ _zgswj_dm=value;}
			get{return _zgswj_dm;}
		}
		/// <summary>
		/// ZGSWSKFJ_DM
		/// </summary>
		public string ZGSWSKFJ_DM
		{
			set{ _zgswskfj_dm=value;}
			get{return _zgswskfj_dm;}
		}
		/// <summary>
		/// ZSDLFS_DM
		/// </summary>
		public string ZSDLFS_DM
		{
			set{ _zsdlfs_dm=value;}
			get{return _zsdlfs_dm;}
		}
		/// <summary>
		/// ZSFS_DM
		/// </summary>
		public string ZSFS_DM
		{
			set{ _zsfs_dm=value;}
			get{return _zsfs_dm;}
		}
		/// <summary>
		/// ZSPM_DM
		/// </summary>
		public string ZSPM_DM
		{
			set{ _zspm_dm=value;}
			get{return _zspm_dm;}
		}
		/// <summary>
		/// ZSXM_DM
		/// </summary>
		public string ZSXM_DM
		{
			set{ _zsxm_dm=value;}
			get{return _zsxm_dm;}
		}
		#endregion Model
	}
}
