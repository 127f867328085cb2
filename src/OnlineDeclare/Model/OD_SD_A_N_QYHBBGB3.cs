/*
 * Holds one row of two int keys, three strings and one decimal as plain fields behind get/set
 * properties, with no validation.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_QYHBBGB3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_QYHBBGB3
	{
		/// <summary>
		/// Sets nothing, so all fields keep their type defaults.
		/// </summary>
		public OD_SD_A_N_QYHBBGB3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bhbqygdmc;
		private string _bhbqygdsszgswjg;
		/// <summary>
		/// Non-nullable decimal with no bounds, so an unset CGBL reads as 0 and a value such as 150
		/// is accepted as it is.
		/// </summary>
		private decimal _cgbl;
		private string _nssbh;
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
		/// BHBQYGDMC
		/// </summary>
		public string BHBQYGDMC
		{
			set{ _bhbqygdmc=value;}
			get{return _bhbqygdmc;}
		}
		/// <summary>
		/// BHBQYGDSSZGSWJG
		/// </summary>
		public string BHBQYGDSSZGSWJG
		{
			set{ _bhbqygdsszgswjg=value;}
			get{return _bhbqygdsszgswjg;}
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
		/// NSSBH
		/// </summary>
		public string NSSBH
		{
			set{ _nssbh=value;}
			get{return _nssbh;}
		}
		#endregion Model

	}
}
