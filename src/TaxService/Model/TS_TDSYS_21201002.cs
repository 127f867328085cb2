/*
 * Holds one row of a detail table as sixteen serializable get/set properties named after their
 * private fields without the underscore. bxh and lc are ints defaulting to 0, while seven decimal?
 * amounts and seven string values stay null until set. sqq and sqz are strings, so no parsing or
 * ordering is applied to them. ynse, jmse, jze, yjse and ybse are stored independently, and no
 * total among them is enforced.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
    /// 实体类TS_TDSYS_21201002 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_TDSYS_21201002
	{
       public TS_TDSYS_21201002()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xmdm;
		private string _xmmc;
		private string _tdbh;
		private string _dh;
		private string _tddj;
		private decimal? _dwse;
		private decimal? _tdmj;
		private string _sqq;
		private string _sqz;
		private decimal? _ynse;
		private decimal? _jmse;
		private decimal? _jze;
		private decimal? _yjse;
		private decimal? _ybse;
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string xmdm
		{
			set{ _xmdm=value;}
			get{return _xmdm;}
		}
		public string xmmc
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		public string tdbh
		{
			set{ _tdbh=value;}
			get{return _tdbh;}
		}
		public string dh
		{
			set{ _dh=value;}
			get{return _dh;}
		}
		public string tddj
		{
			set{ _tddj=value;}
			get{return _tddj;}
		}
		public decimal? dwse
		{
			set{ _dwse=value;}
			get{return _dwse;}
		}
		public decimal? tdmj
		{
			set{ _tdmj=value;}
			get{return _tdmj;}
		}
		public string sqq
		{
			set{ _sqq=value;}
			get{return _sqq;}
		}
		public string sqz
		{
			set{ _sqz=value;}
			get{return _sqz;}
		}
		public decimal? ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		public decimal? jmse
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		public decimal? jze
		{
			set{ _jze=value;}
			get{return _jze;}
		}
		public decimal? yjse
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		public decimal? ybse
		{
			set{ _ybse=value;}
			get{return _ybse;}
		}
		#endregion Model
	}
}
