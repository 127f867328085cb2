using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CXS_CZJZSYMXB:实体类
	/// </summary>
	[Serializable]
	public class TS_CXS_CZJZSYMXB
	{
		public TS_CXS_CZJZSYMXB()
		{}
		#region Model
		private string _bgbm;
		private string _czfnsrmc;
		private string _czfnsrsbh;
		private decimal _czmj;
		private string _czsyuuid;
		private string _fyxxuuid;
		private string _htydzlqq;
		private string _htydzlqz;
		private decimal _htzjzsr;
		private decimal _jmshj;
		private string _jmxzdmxx;
		private string _lrr_dm;
		private string _lrrq;
		private string _pkbz;
		private decimal _sbzjsr;
		private string _sbzjsszlqq;
		private string _sbzjsszlqz;
		private string _sjgsdq;
		private decimal _sl_1;
		private string _xgr_dm;
		private string _xgrq;
		private string _yczsyuuid;
		private string _yxbz;
		private string _yxqq;
		private string _yxqz;
		private string _zspm_dm;
		/// <summary>
		/// bgbm
		/// </summary>
		public string bgbm
		{
			set{ _bgbm=value;}
			get{return _bgbm;}
		}
		/// <summary>
		/// czfnsrmc
		/// </summary>
		public string czfnsrmc
		{
			set{ _czfnsrmc=value;}
			get{return _czfnsrmc;}
		}
		/// <summary>
		/// czfnsrsbh
		/// </summary>
		public string czfnsrsbh
		{
			set{ _czfnsrsbh=value;}
			get{return _czfnsrsbh;}
		}
		/// <summary>
		/// czmj
		/// </summary>
		public decimal czmj
		{
			set{ _czmj=value;}
			get{return _czmj;}
		}
		/// <summary>
		/// czsyuuid
		/// </summary>
		public string czsyuuid
		{
			set{ _czsyuuid=value;}
			get{return _czsyuuid;}
		}
		/// <summary>
		/// fyxxuuid
		/// </summary>
		public string fyxxuuid
		{
			set{ _fyxxuuid=value;}
			get{return _fyxxuuid;}
		}
		/// <summary>
		/// htydzlqq
		/// </summary>
		public string htydzlqq
		{
			set{ _htydzlqq=value;}
			get{return _htydzlqq;}
		}
		/// <summary>
		/// htydzlqz
		/// </summary>
		public string htydzlqz
		{
			set{ _htydzlqz=value;}
			get{return _htydzlqz;}
		}
		/// <summary>
		/// htzjzsr
		/// </summary>
		public decimal htzjzsr
		{
			set{ _htzjzsr=value;}
			get{return _htzjzsr;}
		}
		/// <summary>
		/// jmshj
		/// </summary>
		public decimal jmshj
		{
			set{ _jmshj=value;}
			get{return _jmshj;}
		}
		/// <summary>
		/// jmxzdmxx
		/// </summary>
		public string jmxzdmxx
		{
			set{ _jmxzdmxx=value;}
			get{return _jmxzdmxx;}
		}
		/// <summary>
		/// lrr_dm
		/// </summary>
		public string lrr_dm
		{
			set{ _lrr_dm=value;}
			get{return _lrr_dm;}
		}
		/// <summary>
		/// lrrq
		/// </summary>
		public string lrrq
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		/// <summary>
		/// pkbz
		/// </summary>
		public string pkbz
		{
			set{ _pkbz=value;}
			get{return _pkbz;}
		}
		/// <summary>
		/// sbzjsr
		/// </summary>
		public decimal sbzjsr
		{
			set{ _sbzjsr=value;}
			get{return _sbzjsr;}
		}
		/// <summary>
		/// sbzjsszlqq
		/// </summary>
		public string sbzjsszlqq
		{
			set{ _sbzjsszlqq=value;}
			get{return _sbzjsszlqq;}
		}
		/// <summary>
		/// sbzjsszlqz
		/// </summary>
		public string sbzjsszlqz
		{
			set{ _sbzjsszlqz=value;}
			get{return _sbzjsszlqz;}
		}
		/// <summary>
		/// sjgsdq
		/// </summary>
		public string sjgsdq
		{
			set{ _sjgsdq=value;}
			get{return _sjgsdq;}
		}
		/// <summary>
		/// sl_1
		/// </summary>
		public decimal sl_1
		{
			set{ _sl_1=value;}
			get{return _sl_1;}
		}
		/// <summary>
		/// xgr_dm
		/// </summary>
		public string xgr_dm
		{
			set{ _xgr_dm=value;}
			get{return _xgr_dm;}
		}
		/// <summary>
		/// xgrq
		/// </summary>
		public string xgrq
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		/// <summary>
		/// yczsyuuid
		/// </summary>
		public string yczsyuuid
		{
			set{ _yczsyuuid=value;}
			get{return _yczsyuuid;}
		}
		/// <summary>
		/// yxbz
		/// </summary>
		public string yxbz
		{
			set{ _yxbz=value;}
			get{return _yxbz;}
		}
		/// <summary>
		/// yxqq
		/// </summary>
		public string yxqq
		{
			set{ _yxqq=value;}
			get{return _yxqq;}
		}
		/// <summary>
		/// yxqz
		/// </summary>
		public string yxqz
		{
			set{ _yxqz=value;}
			get{return _yxqz;}
		}
		/// <summary>
		/// zspm_dm
		/// </summary>
		public string zspm_dm
		{
			set{ _zspm_dm=value;}
			get{return _zspm_dm;}
		}
		#endregion Model
	}
}
