/*
 * Holds one row of values as a serializable set of get/set properties: two int keys, one text
 * value and ten decimal amounts. No member computes anything or ties one value to another, so each
 * setter stores exactly what it is given.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105080:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105080
	{
		public OD_SD_A_N_105080()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		private string _nstz;
		/// <summary>
		/// Every decimal amount starts at an explicit zero, so a new instance reads 0 for each
		/// amount until it is set, while NSTZ starts as null.
		/// </summary>
		private decimal _zzzc= (decimal)0;
		private decimal _zzbn= (decimal)0;
		private decimal _zzlj= (decimal)0;
		private decimal _sszc= (decimal)0;
		private decimal _ssas= (decimal)0;
		private decimal _ssbn= (decimal)0;
		private decimal _ssqz= (decimal)0;
		private decimal _sslj= (decimal)0;
		private decimal _nsje= (decimal)0;
		/// <summary>
		/// BXH and LC are plain ints that default to 0, and nothing here checks their range or
		/// uniqueness.
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal ZZZC
		{
			set{ _zzzc=value;}
			get{return _zzzc;}
		}
		public decimal ZZBN
		{
			set{ _zzbn=value;}
			get{return _zzbn;}
		}
		public decimal ZZLJ
		{
			set{ _zzlj=value;}
			get{return _zzlj;}
		}
		public decimal SSZC
		{
			set{ _sszc=value;}
			get{return _sszc;}
		}
		public decimal SSAS
		{
			set{ _ssas=value;}
			get{return _ssas;}
		}
		public decimal SSBN
		{
			set{ _ssbn=value;}
			get{return _ssbn;}
		}
		public decimal SSQZ
		{
			set{ _ssqz=value;}
			get{return _ssqz;}
		}
		public decimal SSLJ
		{
			set{ _sslj=value;}
			get{return _sslj;}
		}
		public decimal NSJE
		{
			set{ _nsje=value;}
			get{return _nsje;}
		}
		/// <summary>
		/// NSTZ is text while NSJE holds an amount; the two are not linked here.
		/// </summary>
		public string NSTZ
		{
			set{ _nstz=value;}
			get{return _nstz;}
		}

		#endregion Model

	}
}
