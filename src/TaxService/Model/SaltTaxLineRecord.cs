/*
 * Holds one row of a detail table as eight serializable get/set properties, each named after its
 * backing field without the leading underscore; only BZ is in upper case. The ints bxh and lc
 * default to 0, while the three decimal? amounts and the text values stay null until set. No value
 * is checked or derived.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类SaltTaxLineRecord 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_YANYS_22001002
	{
		public TS_YANYS_22001002()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		private string _dj;
		private decimal? _dwje;
		private decimal? _sgsl;
		private decimal? _sgjk;
		private string _bz;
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
		public string xm
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		public string dj
		{
			set{ _dj=value;}
			get{return _dj;}
		}
		public decimal? dwje
		{
			set{ _dwje=value;}
			get{return _dwje;}
		}
		public decimal? sgsl
		{
			set{ _sgsl=value;}
			get{return _sgsl;}
		}
		public decimal? sgjk
		{
			set{ _sgjk=value;}
			get{return _sgjk;}
		}
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		#endregion Model

	}
}
