using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_QYHBBGB1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_QYHBBGB1
	{
		public OD_SD_A_N_QYHBBGB1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _hbqymc;
		private string _hbqynssbh;
		private string _hbqysszgswjg;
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
		/// HBQYMC
		/// </summary>
		public string HBQYMC
		{
			set{ _hbqymc=value;}
			get{return _hbqymc;}
		}
		/// <summary>
		/// HBQYNSSBH
		/// </summary>
		public string HBQYNSSBH
		{
			set{ _hbqynssbh=value;}
			get{return _hbqynssbh;}
		}
		/// <summary>
		/// HBQYSSZGSWJG
		/// </summary>
		public string HBQYSSZGSWJG
		{
			set{ _hbqysszgswjg=value;}
			get{return _hbqysszgswjg;}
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
