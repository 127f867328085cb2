/*
 * Serializable row of two ints, three strings and two decimals, each property a direct get/set
 * over its field with no validation or derived value. Decimals default to 0, so an unset amount
 * cannot be told from an entered zero; strings default to null.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_GQSGBGB2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_GQSGBGB2
	{
		public OD_SD_A_N_GQSGBGB2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Stored independently of ZRBSGQYGQZQBGQBL; nothing here computes one from the other.
		/// </summary>
		private decimal _fgqzfdydzczrsdhss;
		private string _gqzrfmc;
		private string _gqzrfnssbh;
		private string _gqzrfsszgswjg;
		/// <summary>
		/// Any decimal, negative included, is accepted as given.
		/// </summary>
		private decimal _zrbsgqygqzqbgqbl;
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
		/// FGQZFDYDZCZRSDHSS
		/// </summary>
		public decimal FGQZFDYDZCZRSDHSS
		{
			set{ _fgqzfdydzczrsdhss=value;}
			get{return _fgqzfdydzczrsdhss;}
		}
		/// <summary>
		/// GQZRFMC
		/// </summary>
		public string GQZRFMC
		{
			set{ _gqzrfmc=value;}
			get{return _gqzrfmc;}
		}
		/// <summary>
		/// GQZRFNSSBH
		/// </summary>
		public string GQZRFNSSBH
		{
			set{ _gqzrfnssbh=value;}
			get{return _gqzrfnssbh;}
		}
		/// <summary>
		/// GQZRFSSZGSWJG
		/// </summary>
		public string GQZRFSSZGSWJG
		{
			set{ _gqzrfsszgswjg=value;}
			get{return _gqzrfsszgswjg;}
		}
		/// <summary>
		/// ZRBSGQYGQZQBGQBL
		/// </summary>
		public decimal ZRBSGQYGQZQBGQBL
		{
			set{ _zrbsgqygqzqbgqbl=value;}
			get{return _zrbsgqygqzqbgqbl;}
		}
		#endregion Model

	}
}
