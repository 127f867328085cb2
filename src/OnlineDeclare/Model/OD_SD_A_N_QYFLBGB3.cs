using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_QYFLBGB3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_QYFLBGB3
	{
		public OD_SD_A_N_QYFLBGB3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _flqymc;
		private string _flqynssbh;
		private string _flqysszgswjg;
		private decimal _gyjzfz;
		private decimal _gyjzjzc;
		private decimal _gyjzzc;
		private decimal _jsjcfz;
		private decimal _jsjcjzc;
		private decimal _jsjczc;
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
		/// FLQYMC
		/// </summary>
		public string FLQYMC
		{
			set{ _flqymc=value;}
			get{return _flqymc;}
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
		/// FLQYSSZGSWJG
		/// </summary>
		public string FLQYSSZGSWJG
		{
			set{ _flqysszgswjg=value;}
			get{return _flqysszgswjg;}
		}
		/// <summary>
		/// GYJZFZ
		/// </summary>
		public decimal GYJZFZ
		{
			set{ _gyjzfz=value;}
			get{return _gyjzfz;}
		}
		/// <summary>
		/// GYJZJZC
		/// </summary>
		public decimal GYJZJZC
		{
			set{ _gyjzjzc=value;}
			get{return _gyjzjzc;}
		}
		/// <summary>
		/// GYJZZC
		/// </summary>
		public decimal GYJZZC
		{
			set{ _gyjzzc=value;}
			get{return _gyjzzc;}
		}
		/// <summary>
		/// JSJCFZ
		/// </summary>
		public decimal JSJCFZ
		{
			set{ _jsjcfz=value;}
			get{return _jsjcfz;}
		}
		/// <summary>
		/// JSJCJZC
		/// </summary>
		public decimal JSJCJZC
		{
			set{ _jsjcjzc=value;}
			get{return _jsjcjzc;}
		}
		/// <summary>
		/// JSJCZC
		/// </summary>
		public decimal JSJCZC
		{
			set{ _jsjczc=value;}
			get{return _jsjczc;}
		}
		#endregion Model

	}
}
