using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_JJJJ_BJZBSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_JJJJ_BJZBSBB
	{
		public OD_XF_JJJJ_BJZBSBB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private decimal _ccjg;
		private string _dwmc;
		private string _gg;
		private decimal _lyl;
		private string _pm;
		private decimal _xsjg;
		private decimal _xssr;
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
		public decimal CCJG
		{
			set{ _ccjg=value;}
			get{return _ccjg;}
		}
		/// <summary>
		/// DWMC
		/// </summary>
		public string DWMC
		{
			set{ _dwmc=value;}
			get{return _dwmc;}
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
		/// LYL
		/// </summary>
		public decimal LYL
		{
			set{ _lyl=value;}
			get{return _lyl;}
		}
		/// <summary>
		/// PM
		/// </summary>
		public string PM
		{
			set{ _pm=value;}
			get{return _pm;}
		}
		/// <summary>
		/// XSJG
		/// </summary>
		public decimal XSJG
		{
			set{ _xsjg=value;}
			get{return _xsjg;}
		}
		/// <summary>
		/// XSSR
		/// </summary>
		public decimal XSSR
		{
			set{ _xssr=value;}
			get{return _xssr;}
		}
		#endregion Model

	}
}
