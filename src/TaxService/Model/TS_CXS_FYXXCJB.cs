using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CXS_FYXXCJB:实体类
	/// </summary>
	[Serializable]
	public class TS_CXS_FYXXCJB
	{
		public TS_CXS_FYXXCJB()
		{}
		#region Model
		private string _cjpkbz;
		private string _csqdsj;
		private string _czpkbz;
		private string _czrsj;
		private string _djxh;
		private string _dlr;
		private string _dlrsfzjhm1;
		private string _dwlsgx_dm;
		private string _fcmc;
		private string _fcsnsrlx;
		private string _fcyt_dm;
		private string _fwcqzsh;
		private string _fwzldz;
		private string _fybh;
		private string _fyxxuuid;
		private string _hy_dm;
		private string _jdxz_dm;
		private decimal _jzmj;
		private string _lrr_dm;
		private string _lrrq;
		private string _nsrlx;
		private string _nsywzzsj;
		private string _qsrnsrmc;
		private string _qsrnsrsbh;
		private string _sjgsdq;
		private string _slr;
		private string _slrq;
		private string _slswjg_dm;
		private string _tbr;
		private string _tbrq_1;
		private string _tdsybh;
		private string _xgr_dm;
		private string _xgrq;
		private string _xzqhsz_dm;
		private string _yxbz;
		private string _yxqq;
		private string _yxqz;
		private string _zgswskfj_dm;
		private string _lx;
		/// <summary>
		/// cjpkbz
		/// </summary>
		public string cjpkbz
		{
			set{ _cjpkbz=value;}
			get{return _cjpkbz;}
		}
		/// <summary>
		/// csqdsj
		/// </summary>
		public string csqdsj
		{
			set{ _csqdsj=value;}
			get{return _csqdsj;}
		}
		/// <summary>
		/// czpkbz
		/// </summary>
		public string czpkbz
		{
			set{ _czpkbz=value;}
			get{return _czpkbz;}
		}
		/// <summary>
		/// czrsj
		/// </summary>
		public string czrsj
		{
			set{ _czrsj=value;}
			get{return _czrsj;}
		}
		/// <summary>
		/// djxh
		/// </summary>
		public string djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// dlr
		/// </summary>
		public string dlr
		{
			set{ _dlr=value;}
			get{return _dlr;}
		}
		/// <summary>
		/// dlrsfzjhm1
		/// </summary>
		public string dlrsfzjhm1
		{
			set{ _dlrsfzjhm1=value;}
			get{return _dlrsfzjhm1;}
		}
		/// <summary>
		/// dwlsgx_dm
		/// </summary>
		public string dwlsgx_dm
		{
			set{ _dwlsgx_dm=value;}
			get{return _dwlsgx_dm;}
		}
		/// <summary>
		/// fcmc
		/// </summary>
		public string fcmc
		{
			set{ _fcmc=value;}
			get{return _fcmc;}
		}
		/// <summary>
		/// fcsnsrlx
		/// </summary>
		public string fcsnsrlx
		{
			set{ _fcsnsrlx=value;}
			get{return _fcsnsrlx;}
		}
		/// <summary>
		/// fcyt_dm
		/// </summary>
		public string fcyt_dm
		{
			set{ _fcyt_dm=value;}
			get{return _fcyt_dm;}
		}
		/// <summary>
		/// fwcqzsh
		/// </summary>
		public string fwcqzsh
		{
			set{ _fwcqzsh=value;}
			get{return _fwcqzsh;}
		}
		/// <summary>
		/// fwzldz
		/// </summary>
		public string fwzldz
		{
			set{ _fwzldz=value;}
			get{return _fwzldz;}
		}
		/// <summary>
		/// fybh
		/// </summary>
		public string fybh
		{
			set{ _fybh=value;}
			get{return _fybh;}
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
		/// hy_dm
		/// </summary>
		public string hy_dm
		{
			set{ _hy_dm=value;}
			get{return _hy_dm;}
		}
		/// <summary>
		/// jdxz_dm
		/// </summary>
		public string jdxz_dm
		{
			set{ _jdxz_dm=value;}
			get{return _jdxz_dm;}
		}
		/// <summary>
		/// jzmj
		/// </summary>
		public decimal jzmj
		{
			set{ _jzmj=value;}
			get{return _jzmj;}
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
		/// nsrlx
		/// </summary>
		public string nsrlx
		{
			set{ _nsrlx=value;}
			get{return _nsrlx;}
		}
		/// <summary>
		/// nsywzzsj
		/// </summary>
		public string nsywzzsj
		{
			set{ _nsywzzsj=value;}
			get{return _nsywzzsj;}
		}
		/// <summary>
		/// qsrnsrmc
		/// </summary>
		public string qsrnsrmc
		{
			set{ _qsrnsrmc=value;}
			get{return _qsrnsrmc;}
		}
		/// <summary>
		/// qsrnsrsbh
		/// </summary>
		public string qsrnsrsbh
		{
			set{ _qsrnsrsbh=value;}
			get{return _qsrnsrsbh;}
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
		/// slr
		/// </summary>
		public string slr
		{
			set{ _slr=value;}
			get{return _slr;}
		}
		/// <summary>
		/// slrq
		/// </summary>
		public string slrq
		{
			set{ _slrq=value;}
			get{return _slrq;}
		}
		/// <summary>
		/// slswjg_dm
		/// </summary>
		public string slswjg_dm
		{
			set{ _slswjg_dm=value;}
			get{return _slswjg_dm;}
		}
		/// <summary>
		/// tbr
		/// </summary>
		public string tbr
		{
			set{ _tbr=value;}
			get{return _tbr;}
		}
		/// <summary>
		/// tbrq_1
		/// </summary>
		public string tbrq_1
		{
			set{ _tbrq_1=value;}
			get{return _tbrq_1;}
		}
		/// <summary>
		/// tdsybh
		/// </summary>
		public string tdsybh
		{
			set{ _tdsybh=value;}
			get{return _tdsybh;}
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
		/// xzqhsz_dm
		/// </summary>
		public string xzqhsz_dm
		{
			set{ _xzqhsz_dm=value;}
			get{return _xzqhsz_dm;}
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
		/// zgswskfj_dm
		/// </summary>
		public string zgswskfj_dm
		{
			set{ _zgswskfj_dm=value;}
			get{return _zgswskfj_dm;}
		}
		/// <summary>
		/// lx
		/// </summary>
		public string lx
		{
			set{ _lx=value;}
			get{return _lx;}
		}
		#endregion Model
	}
}
