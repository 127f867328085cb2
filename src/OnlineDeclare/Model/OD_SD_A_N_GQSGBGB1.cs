using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_GQSGBGB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_GQSGBGB1
	{
		public OD_SD_A_N_GQSGBGB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bsgqymc;
		private string _bsgqynssbh;
		private string _bsgqysszgswjg;
		private string _gqsgfmc;
		private string _gqsgfnssbh;
		private string _gqsgfsszgswjg;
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
		/// BSGQYMC
		/// </summary>
		public string BSGQYMC
		{
			set{ _bsgqymc=value;}
			get{return _bsgqymc;}
		}
		/// <summary>
		/// BSGQYNSSBH
		/// </summary>
		public string BSGQYNSSBH
		{
			set{ _bsgqynssbh=value;}
			get{return _bsgqynssbh;}
		}
		/// <summary>
		/// BSGQYSSZGSWJG
		/// </summary>
		public string BSGQYSSZGSWJG
		{
			set{ _bsgqysszgswjg=value;}
			get{return _bsgqysszgswjg;}
		}
		/// <summary>
		/// GQSGFMC
		/// </summary>
		public string GQSGFMC
		{
			set{ _gqsgfmc=value;}
			get{return _gqsgfmc;}
		}
		/// <summary>
		/// GQSGFNSSBH
		/// </summary>
		public string GQSGFNSSBH
		{
			set{ _gqsgfnssbh=value;}
			get{return _gqsgfnssbh;}
		}
		/// <summary>
		/// GQSGFSSZGSWJG
		/// </summary>
		public string GQSGFSSZGSWJG
		{
			set{ _gqsgfsszgswjg=value;}
			get{return _gqsgfsszgswjg;}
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
