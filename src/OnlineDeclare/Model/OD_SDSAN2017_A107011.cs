/*
 * Holds one row of values as a plain serializable data object: the parameterless constructor
 * leaves every field at its default, and each property simply stores or returns its own private
 * field. No property checks, rounds or derives anything, so what a caller sets is exactly what a
 * reader gets back, and calls can come in any order. Because [Serializable] works on fields,
 * serializers that honour it capture the private fields below rather than the properties.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A107011:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A107011
	{
		/// <summary>
		/// Assigns nothing, so the decimals start at 0, the strings at null and BTZQYZGSJ at
		/// DateTime.MinValue until a caller sets them.
		/// </summary>
		public OD_SDSAN2017_A107011()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are plain ints with no range check, so an unset value and a real 0 look the
		/// same.
		/// </summary>
		private int _bxh;
		private int _lc;
		private decimal _bqsqywfplrgjbf;
		private string _btzqy;
		private decimal _btzqychhjstzqddzc;
		/// <summary>
		/// A non-nullable DateTime, so a row whose date was never set still reads as
		/// DateTime.MinValue, and readers must treat that as empty rather than as a real date.
		/// </summary>
		private DateTime _btzqyzgsj;
		private decimal _chhjstzyxywfplrhljyygj;
		private decimal _fddbtzqyqssyzc;
		/// <summary>
		/// Kept as given; nothing in this class sums other fields into it, so any total must be
		/// computed, and kept in step, by the caller.
		/// </summary>
		private decimal _hj17line;
		private decimal _hj2gptz;
		/// <summary>
		/// Neither JSTZBL nor TZBL has a range check, so any decimal, including negatives or values
		/// above 1, is stored unchanged.
		/// </summary>
		private decimal _jstzbl;
		/// <summary>
		/// Not trimmed or checked, so null, empty and padded strings all pass through as set.
		/// </summary>
		private string _nsrsbh;
		private decimal _qdzczcghstzcbdbf;
		private decimal _qzgptzhgthg;
		private decimal _qzgptzsgthg;
		private decimal _shcstzcb;
		private decimal _tzbl;
		private decimal _tzcb;
		private string _tzxz;
		private decimal _ygdgsyxhlsyje;
		private decimal _yqrdgxsd;
		private decimal _yqrgxsd;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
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
		/// BQSQYWFPLRGJBF
		/// </summary>
		public decimal BQSQYWFPLRGJBF
		{
			set{ _bqsqywfplrgjbf=value;}
			get{return _bqsqywfplrgjbf;}
		}
		/// <summary>
		/// BTZQY
		/// </summary>
		public string BTZQY
		{
			set{ _btzqy=value;}
			get{return _btzqy;}
		}
		/// <summary>
		/// BTZQYCHHJSTZQDDZC
		/// </summary>
		public decimal BTZQYCHHJSTZQDDZC
		{
			set{ _btzqychhjstzqddzc=value;}
			get{return _btzqychhjstzqddzc;}
		}
		/// <summary>
		/// BTZQYZGSJ
		/// </summary>
		public DateTime BTZQYZGSJ
		{
			set{ _btzqyzgsj=value;}
			get{return _btzqyzgsj;}
		}
		/// <summary>
		/// CHHJSTZYXYWFPLRHLJYYGJ
		/// </summary>
		public decimal CHHJSTZYXYWFPLRHLJYYGJ
		{
			set{ _chhjstzyxywfplrhljyygj=value;}
			get{return _chhjstzyxywfplrhljyygj;}
		}
		/// <summary>
		/// FDDBTZQYQSSYZC
		/// </summary>
		public decimal FDDBTZQYQSSYZC
		{
			set{ _fddbtzqyqssyzc=value;}
			get{return _fddbtzqyqssyzc;}
		}
		/// <summary>
		/// HJ17LINE
		/// </summary>
		public decimal HJ17LINE
		{
			set{ _hj17line=value;}
			get{return _hj17line;}
		}
		/// <summary>
		/// HJ2GPTZ
		/// </summary>
		public decimal HJ2GPTZ
		{
			set{ _hj2gptz=value;}
			get{return _hj2gptz;}
		}
		/// <summary>
		/// JSTZBL
		/// </summary>
		public decimal JSTZBL
		{
			set{ _jstzbl=value;}
			get{return _jstzbl;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// QDZCZCGHSTZCBDBF
		/// </summary>
		public decimal QDZCZCGHSTZCBDBF
		{
			set{ _qdzczcghstzcbdbf=value;}
			get{return _qdzczcghstzcbdbf;}
		}
		/// <summary>
		/// QZGPTZHGTHG
		/// </summary>
		public decimal QZGPTZHGTHG
		{
			set{ _qzgptzhgthg=value;}
			get{return _qzgptzhgthg;}
		}
		/// <summary>
		/// QZGPTZSGTHG
		/// </summary>
		public decimal QZGPTZSGTHG
		{
			set{ _qzgptzsgthg=value;}
			get{return _qzgptzsgthg;}
		}
		/// <summary>
		/// SHCSTZCB
		/// </summary>
		public decimal SHCSTZCB
		{
			set{ _shcstzcb=value;}
			get{return _shcstzcb;}
		}
		/// <summary>
		/// TZBL
		/// </summary>
		public decimal TZBL
		{
			set{ _tzbl=value;}
			get{return _tzbl;}
		}
		/// <summary>
		/// TZCB
		/// </summary>
		public decimal TZCB
		{
			set{ _tzcb=value;}
			get{return _tzcb;}
		}
		/// <summary>
		/// TZXZ
		/// </summary>
		public string TZXZ
		{
			set{ _tzxz=value;}
			get{return _tzxz;}
		}
		/// <summary>
		/// YGDGSYXHLSYJE
		/// </summary>
		public decimal YGDGSYXHLSYJE
		{
			set{ _ygdgsyxhlsyje=value;}
			get{return _ygdgsyxhlsyje;}
		}
		/// <summary>
		/// YQRDGXSD
		/// </summary>
		public decimal YQRDGXSD
		{
			set{ _yqrdgxsd=value;}
			get{return _yqrdgxsd;}
		}
		/// <summary>
		/// YQRGXSD
		/// </summary>
		public decimal YQRGXSD
		{
			set{ _yqrgxsd=value;}
			get{return _yqrgxsd;}
		}
		#endregion Model

	}
}
