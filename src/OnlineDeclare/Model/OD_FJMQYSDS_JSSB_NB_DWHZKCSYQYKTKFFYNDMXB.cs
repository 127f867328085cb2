/*
 * Holds one schedule row as a serializable record: an int BXH plus twelve decimal amounts, each
 * behind a plain get/set property. Nothing is computed or validated, so every value is stored
 * exactly as set and read back unchanged. The amounts are non-nullable decimals, so an unset
 * amount reads as 0 and cannot be told apart from an entered zero.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB
	{
		/// <summary>
		/// The empty constructor leaves BXH at 0 and every amount at 0m, so a caller that needs a
		/// row number must set BXH before using the row.
		/// </summary>
		public OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB()
		{}
		#region Model
		/// <summary>
		/// BXH is the only int field and there is no separate line field, so BXH alone has to place
		/// the row.
		/// </summary>
		private int _bxh;
		private decimal _bqhjs_clhzbftfy;
		private decimal _bqhj_bnlrlhzbdfy;
		/// <summary>
		/// CGBL1 to CGBL3 and HTQH1 to HTQH3 are six independent fields, and nothing here ties one
		/// numbered value to another or bounds them.
		/// </summary>
		private decimal _cgbl1;
		private decimal _cgbl2;
		private decimal _cgbl3;
		private decimal _ddfsd_bnlrlhzbdfy;
		private decimal _gsjtftd_bnlrlhzbdfy;
		private decimal _htqh1;
		private decimal _htqh2;
		private decimal _htqh3;
		private decimal _ljzs_bnlrlhzbdfy;
		private decimal _ljzs_clhzbftfy;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BQHJS_CLHZBFTFY
		/// </summary>
		public decimal BQHJS_CLHZBFTFY
		{
			set{ _bqhjs_clhzbftfy=value;}
			get{return _bqhjs_clhzbftfy;}
		}
		/// <summary>
		/// BQHJ_BNLRLHZBDFY
		/// </summary>
		public decimal BQHJ_BNLRLHZBDFY
		{
			set{ _bqhj_bnlrlhzbdfy=value;}
			get{return _bqhj_bnlrlhzbdfy;}
		}
		/// <summary>
		/// CGBL1
		/// </summary>
		public decimal CGBL1
		{
			set{ _cgbl1=value;}
			get{return _cgbl1;}
		}
		/// <summary>
		/// CGBL2
		/// </summary>
		public decimal CGBL2
		{
			set{ _cgbl2=value;}
			get{return _cgbl2;}
		}
		/// <summary>
		/// CGBL3
		/// </summary>
		public decimal CGBL3
		{
			set{ _cgbl3=value;}
			get{return _cgbl3;}
		}
		/// <summary>
		/// DDFSD_BNLRLHZBDFY
		/// </summary>
		public decimal DDFSD_BNLRLHZBDFY
		{
			set{ _ddfsd_bnlrlhzbdfy=value;}
			get{return _ddfsd_bnlrlhzbdfy;}
		}
		/// <summary>
		/// GSJTFTD_BNLRLHZBDFY
		/// </summary>
		public decimal GSJTFTD_BNLRLHZBDFY
		{
			set{ _gsjtftd_bnlrlhzbdfy=value;}
			get{return _gsjtftd_bnlrlhzbdfy;}
		}
		/// <summary>
		/// HTQH1
		/// </summary>
		public decimal HTQH1
		{
			set{ _htqh1=value;}
			get{return _htqh1;}
		}
		/// <summary>
		/// HTQH2
		/// </summary>
		public decimal HTQH2
		{
			set{ _htqh2=value;}
			get{return _htqh2;}
		}
		/// <summary>
		/// HTQH3
		/// </summary>
		public decimal HTQH3
		{
			set{ _htqh3=value;}
			get{return _htqh3;}
		}
		/// <summary>
		/// LJZS_BNLRLHZBDFY
		/// </summary>
		public decimal LJZS_BNLRLHZBDFY
		{
			set{ _ljzs_bnlrlhzbdfy=value;}
			get{return _ljzs_bnlrlhzbdfy;}
		}
		/// <summary>
		/// LJZS_CLHZBFTFY
		/// </summary>
		public decimal LJZS_CLHZBFTFY
		{
			set{ _ljzs_clhzbftfy=value;}
			get{return _ljzs_clhzbftfy;}
		}
		#endregion Model

	}
}
