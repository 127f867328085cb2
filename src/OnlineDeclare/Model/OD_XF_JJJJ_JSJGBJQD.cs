using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_JJJJ_JSJGBJQD:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_JJJJ_JSJGBJQD
	{
		public OD_XF_JJJJ_JSJGBJQD()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private decimal? _ccjg;
		private string _gg;
		private decimal? _jsjg;
		private string _pm;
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
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// CCJG
		/// </summary>
		public decimal? CCJG
		{
			set{ _ccjg=value;}
			get{return _ccjg;}
		}
		/// <summary>
		/// GG
		/// </summary>
		public string GG
		{
			set{ _gg=value;}
			get{return _gg;}
		}
		/// <summary>
		/// JSJG
		/// </summary>
		public decimal? JSJG
		{
			set{ _jsjg=value;}
			get{return _jsjg;}
		}
		/// <summary>
		/// PM
		/// </summary>
		public string PM
		{
			set{ _pm=value;}
			get{return _pm;}
		}
		#endregion Model

	}
}
