using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_KJZD_CPJG_SJBG:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_KJZD_CPJG_SJBG
	{
		public TS_CW_KJZD_CPJG_SJBG()
		{}
		#region Model
		private string _bgbh;
		private string _bsnd;
		private int _bxh;
		private string _bz;
		private string _kjssws;
		private int _lc;
		private string _sjqkjyj_mc;
		private string _zckjsqz;
		/// <summary>
		/// BGBH
		/// </summary>
		public string BGBH
		{
			set{ _bgbh=value;}
			get{return _bgbh;}
		}
		/// <summary>
		/// BSND
		/// </summary>
		public string BSND
		{
			set{ _bsnd=value;}
			get{return _bsnd;}
		}
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// KJSSWS
		/// </summary>
		public string KJSSWS
		{
			set{ _kjssws=value;}
			get{return _kjssws;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// SJQKJYJ_MC
		/// </summary>
		public string SJQKJYJ_MC
		{
			set{ _sjqkjyj_mc=value;}
			get{return _sjqkjyj_mc;}
		}
		/// <summary>
		/// ZCKJSQZ
		/// </summary>
		public string ZCKJSQZ
		{
			set{ _zckjsqz=value;}
			get{return _zckjsqz;}
		}
		#endregion Model
	}
}
