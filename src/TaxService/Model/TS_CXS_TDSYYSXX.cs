using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CXS_TDSYYSXX:实体类
	/// </summary>
	[Serializable]
	public class TS_CXS_TDSYYSXX
	{
		public TS_CXS_TDSYYSXX()
		{}
		#region Model
		private string _bgbm;
		private decimal _dwse;
		private decimal _jmshj;
		private string _jmxxuuid1;
		private string _jmxxuuid2;
		private string _jmxxuuid3;
		private string _jmxzdmxx;
		private string _lrr_dm;
		private string _lrrq;
		private string _sjgsdq;
		private string _syuuid;
		private string _tddj_dm;
		private string _xgr_dm;
		private string _xgrq;
		private decimal _ystdmj;
		private string _ysuuid;
		private string _yxbz;
		private string _yxqq;
		private string _yxqz;
		private string _yysuuid;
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
		/// dwse
		/// </summary>
		public decimal dwse
		{
			set{ _dwse=value;}
			get{return _dwse;}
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
		/// jmxxuuid1
		/// </summary>
		public string jmxxuuid1
		{
			set{ _jmxxuuid1=value;}
			get{return _jmxxuuid1;}
		}
		/// <summary>
		/// jmxxuuid2
		/// </summary>
		public string jmxxuuid2
		{
			set{ _jmxxuuid2=value;}
			get{return _jmxxuuid2;}
		}
		/// <summary>
		/// jmxxuuid3
		/// </summary>
		public string jmxxuuid3
		{
			set{ _jmxxuuid3=value;}
			get{return _jmxxuuid3;}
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
		/// sjgsdq
		/// </summary>
		public string sjgsdq
		{
			set{ _sjgsdq=value;}
			get{return _sjgsdq;}
		}
		/// <summary>
		/// syuuid
		/// </summary>
		public string syuuid
		{
			set{ _syuuid=value;}
			get{return _syuuid;}
		}
		/// <summary>
		/// tddj_dm
		/// </summary>
		public string tddj_dm
		{
			set{ _tddj_dm=value;}
			get{return _tddj_dm;}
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
		/// ystdmj
		/// </summary>
		public decimal ystdmj
		{
			set{ _ystdmj=value;}
			get{return _ystdmj;}
		}
		/// <summary>
		/// ysuuid
		/// </summary>
		public string ysuuid
		{
			set{ _ysuuid=value;}
			get{return _ysuuid;}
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
		/// yysuuid
		/// </summary>
		public string yysuuid
		{
			set{ _yysuuid=value;}
			get{return _yysuuid;}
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
