using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_QYFLBGB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_QYFLBGB1
	{
		public OD_SD_A_N_QYFLBGB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bflqymc;
		private string _bflqynssbh;
		private string _bflqysszgswjg;
		private decimal _gyjzfz;
		private decimal _gyjzjzc;
		private decimal _gyjzzc;
		private decimal _jsjcfz;
		private decimal _jsjcjzc;
		private decimal _jsjczc;
		private string _tbr;
		private DateTime? _tbrq;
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
		/// BFLQYMC
		/// </summary>
		public string BFLQYMC
		{
			set{ _bflqymc=value;}
			get{return _bflqymc;}
		}
		/// <summary>
		/// BFLQYNSSBH
		/// </summary>
		public string BFLQYNSSBH
		{
			set{ _bflqynssbh=value;}
			get{return _bflqynssbh;}
		}
		/// <summary>
		/// BFLQYSSZGSWJG
		/// </summary>
		public string BFLQYSSZGSWJG
		{
			set{ _bflqysszgswjg=value;}
			get{return _bflqysszgswjg;}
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
		/// <summary>
		/// TBR
		/// </summary>
		public string TBR
		{
			set{ _tbr=value;}
			get{return _tbr;}
		}
		/// <summary>
		/// TBRQ
		/// </summary>
		public DateTime? TBRQ
		{
			set{ _tbrq=value;}
			get{return _tbrq;}
		}
		#endregion Model

	}
}
