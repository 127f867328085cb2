using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_ZCSGBGB3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_ZCSGBGB3
	{
		public OD_SD_A_N_ZCSGBGB3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _gyjz;
		private decimal _jsjc;
		private string _xmmc;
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
		/// GYJZ
		/// </summary>
		public decimal GYJZ
		{
			set{ _gyjz=value;}
			get{return _gyjz;}
		}
		/// <summary>
		/// JSJC
		/// </summary>
		public decimal JSJC
		{
			set{ _jsjc=value;}
			get{return _jsjc;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		#endregion Model

	}
}
