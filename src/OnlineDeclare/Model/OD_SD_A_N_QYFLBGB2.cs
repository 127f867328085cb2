/*
 * Holds one row of plain fields behind get/set properties, with no checks; the ints and decimals
 * default to 0 and the strings to null.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_QYFLBGB2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_QYFLBGB2
	{
		/// <summary>
		/// Sets nothing, so every field keeps its type default.
		/// </summary>
		public OD_SD_A_N_QYFLBGB2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bflqygdmc;
		private string _bflqygdsszgswjg;
		/// <summary>
		/// CGBL is a non-nullable decimal with no range check, so 0 means both unset and an entered
		/// zero, and the scale (for example 30 versus 0.30) is left to callers.
		/// </summary>
		private decimal _cgbl;
		private string _flqynssbh;
		private decimal _gqgyjz;
		private decimal _gqyjsjc;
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
		/// BFLQYGDMC
		/// </summary>
		public string BFLQYGDMC
		{
			set{ _bflqygdmc=value;}
			get{return _bflqygdmc;}
		}
		/// <summary>
		/// BFLQYGDSSZGSWJG
		/// </summary>
		public string BFLQYGDSSZGSWJG
		{
			set{ _bflqygdsszgswjg=value;}
			get{return _bflqygdsszgswjg;}
		}
		/// <summary>
		/// CGBL
		/// </summary>
		public decimal CGBL
		{
			set{ _cgbl=value;}
			get{return _cgbl;}
		}
		/// <summary>
		/// FLQYNSSBH
		/// </summary>
		public string FLQYNSSBH
		{
			set{ _flqynssbh=value;}
			get{return _flqynssbh;}
		}
		/// <summary>
		/// GQGYJZ
		/// </summary>
		public decimal GQGYJZ
		{
			set{ _gqgyjz=value;}
			get{return _gqgyjz;}
		}
		/// <summary>
		/// GQYJSJC
		/// </summary>
		public decimal GQYJSJC
		{
			set{ _gqyjsjc=value;}
			get{return _gqyjsjc;}
		}
		#endregion Model

	}
}
