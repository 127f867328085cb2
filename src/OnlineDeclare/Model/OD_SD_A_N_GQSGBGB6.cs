using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_GQSGBGB6:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_GQSGBGB6
	{
		public OD_SD_A_N_GQSGBGB6()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bsgqygqgyjz;
		private decimal _bsgqygqjsjc;
		private decimal _fgqzfdydzczrsdhss;
		private decimal _gyjz;
		private string _xmmc;
		private decimal _yjsjc;
		private decimal _zmjz;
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
		/// BSGQYGQGYJZ
		/// </summary>
		public decimal BSGQYGQGYJZ
		{
			set{ _bsgqygqgyjz=value;}
			get{return _bsgqygqgyjz;}
		}
		/// <summary>
		/// BSGQYGQJSJC
		/// </summary>
		public decimal BSGQYGQJSJC
		{
			set{ _bsgqygqjsjc=value;}
			get{return _bsgqygqjsjc;}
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
		/// GYJZ
		/// </summary>
		public decimal GYJZ
		{
			set{ _gyjz=value;}
			get{return _gyjz;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// YJSJC
		/// </summary>
		public decimal YJSJC
		{
			set{ _yjsjc=value;}
			get{return _yjsjc;}
		}
		/// <summary>
		/// ZMJZ
		/// </summary>
		public decimal ZMJZ
		{
			set{ _zmjz=value;}
			get{return _zmjz;}
		}
		#endregion Model

	}
}
