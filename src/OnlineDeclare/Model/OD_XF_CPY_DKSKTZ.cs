using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_CPY_DKSKTZ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_CPY_DKSKTZ
	{
		public OD_XF_CPY_DKSKTZ()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _dkpzhm;
		private string _dkpzkjrq;
		private string _dkpzzl;
		private string _rq;
		private decimal _slgj;
		private decimal _sllxly;
		private decimal _slqtly;
		private decimal _slye;
		private decimal _xfssl;
		private decimal _yngj;
		private decimal _ynlxly;
		private decimal _ynqtly;
		private decimal _ynye;
		private string _zy;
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
		/// DKPZHM
		/// </summary>
		public string DKPZHM
		{
			set{ _dkpzhm=value;}
			get{return _dkpzhm;}
		}
		/// <summary>
		/// DKPZKJRQ
		/// </summary>
		public string DKPZKJRQ
		{
			set{ _dkpzkjrq=value;}
			get{return _dkpzkjrq;}
		}
		/// <summary>
		/// DKPZZL
		/// </summary>
		public string DKPZZL
		{
			set{ _dkpzzl=value;}
			get{return _dkpzzl;}
		}
		/// <summary>
		/// RQ
		/// </summary>
		public string RQ
		{
			set{ _rq=value;}
			get{return _rq;}
		}
		/// <summary>
		/// SLGJ
		/// </summary>
		public decimal SLGJ
		{
			set{ _slgj=value;}
			get{return _slgj;}
		}
		/// <summary>
		/// SLLXLY
		/// </summary>
		public decimal SLLXLY
		{
			set{ _sllxly=value;}
			get{return _sllxly;}
		}
		/// <summary>
		/// SLQTLY
		/// </summary>
		public decimal SLQTLY
		{
			set{ _slqtly=value;}
			get{return _slqtly;}
		}
		/// <summary>
		/// SLYE
		/// </summary>
		public decimal SLYE
		{
			set{ _slye=value;}
			get{return _slye;}
		}
		/// <summary>
		/// XFSSL
		/// </summary>
		public decimal XFSSL
		{
			set{ _xfssl=value;}
			get{return _xfssl;}
		}
		/// <summary>
		/// YNGJ
		/// </summary>
		public decimal YNGJ
		{
			set{ _yngj=value;}
			get{return _yngj;}
		}
		/// <summary>
		/// YNLXLY
		/// </summary>
		public decimal YNLXLY
		{
			set{ _ynlxly=value;}
			get{return _ynlxly;}
		}
		/// <summary>
		/// YNQTLY
		/// </summary>
		public decimal YNQTLY
		{
			set{ _ynqtly=value;}
			get{return _ynqtly;}
		}
		/// <summary>
		/// YNYE
		/// </summary>
		public decimal YNYE
		{
			set{ _ynye=value;}
			get{return _ynye;}
		}
		/// <summary>
		/// ZY
		/// </summary>
		public string ZY
		{
			set{ _zy=value;}
			get{return _zy;}
		}
		#endregion Model

	}
}
