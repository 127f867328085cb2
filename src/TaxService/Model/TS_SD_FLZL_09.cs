using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_FLZL_09:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：小型微利企业 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_SD_FLZL_09
	{
		/// <summary>
		/// The constructor sets nothing, so BXH and LC start at 0 and every amount starts as null.
		/// </summary>
		public TS_SD_FLZL_09()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// All amounts are decimal? so that an unfilled cell stays null. Nothing here computes BQKJ
		/// or BQSS from the other columns, and no relationship between them is enforced.
		/// </summary>
		private decimal? _zzje;
		private decimal? _jsjc;
		private decimal? _kj;
		private decimal? _ss;
		private decimal? _bqkj;
		private decimal? _bqss;
		private decimal? _nstze;
		/// <summary>
		/// 表序号
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 列次
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 增值额度:2
		/// </summary>
		public decimal? ZZJE
		{
			set{ _zzje=value;}
			get{return _zzje;}
		}
		/// <summary>
		/// 计税基数:3
		/// </summary>
		public decimal? JSJC
		{
			set{ _jsjc=value;}
			get{return _jsjc;}
		}
		/// <summary>
		/// 可减免税额:4
		/// </summary>
		public decimal? KJ
		{
			set{ _kj=value;}
			get{return _kj;}
		}
		/// <summary>
		/// 实际已征收的应纳税额:5
		/// </summary>
		public decimal? SS
		{
			set{ _ss=value;}
			get{return _ss;}
		}
		/// <summary>
		/// 本期可减免应纳税额:6
		/// </summary>
		public decimal? BQKJ
		{
			set{ _bqkj=value;}
			get{return _bqkj;}
		}
		/// <summary>
		/// 本期应纳税额:7
		/// </summary>
		public decimal? BQSS
		{
			set{ _bqss=value;}
			get{return _bqss;}
		}
		/// <summary>
		/// 年实得总额:8
		/// </summary>
		public decimal? NSTZE
		{
			set{ _nstze=value;}
			get{return _nstze;}
		}
		#endregion
	}
}
